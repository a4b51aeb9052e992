/// <summary>The weather: whether it rains or snows now (the car's wipers run then).</summary>
public static class WeatherController
{
	public static bool isWeather;
}

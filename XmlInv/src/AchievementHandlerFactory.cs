/// <summary>
/// Factory for the platform achievement handler; Instantiate always returns null.
/// </summary>
public static class AchievementHandlerFactory
{
	public static IAchievementHandler Instantiate()
	{
		return null;
	}
}

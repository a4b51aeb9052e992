// Stand-in for the ad service: only the switch that purchases turn off; no ads are shown.
public static class AdManager
{
	public static bool displayAds = true;
}

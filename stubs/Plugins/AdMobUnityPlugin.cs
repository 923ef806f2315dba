// Stands in for the AdMob ads plug-in: keeps whether ads are started and shown. No ad is fetched.
public static class AdMobUnityPlugin
{
	public static bool Started { get; private set; }
	public static bool Shown { get; private set; }

	internal static void Reset() { Started = Shown = false; }

	public static void StartAds() => Started = true;
	public static void ShowAds() => Shown = true;
	public static void HideAds() => Shown = false;
}

// Stand-in for the Prime31 AdMob and Flurry plug-ins: the ad and analytics services are not
// rebuilt; each call prints what it would ask of them. An interstitial is ready after a request
// and used up when displayed.
using UnityEngine;

namespace Prime31
{
	public enum AdMobAndroidAd { phone320x50 }

	public enum AdMobAdPlacement { BottomCenter }

	public static class AdMobAndroid
	{
		internal static bool interstitialReady;

		public static void createBanner(string adUnitId, AdMobAndroidAd adType, AdMobAdPlacement placement) { Engine.Log("ad: banner " + adType + " at " + placement); }

		public static void requestInterstital(string adUnitId)
		{
			interstitialReady = true;
			Engine.Log("ad: interstitial requested");
		}

		public static bool isInterstitalReady() { return interstitialReady; }

		public static void displayInterstital()
		{
			interstitialReady = false;
			Engine.Log("ad: interstitial shown");
		}

		public static void hideBanner(bool shouldHide) { Engine.Log(shouldHide ? "ad: banner hidden" : "ad: banner shown"); }

		public static void refreshAd() { Engine.Log("ad: banner refreshed"); }
	}

	public static class FlurryAnalytics
	{
		public static void startSession(string apiKey, bool enableCrashReporting) { Engine.Log("analytics: session started, key " + apiKey); }

		public static void logEvent(string eventName) { Engine.Log("analytics: event " + eventName); }
	}
}

/*
 * Wraps the Prime31 AdMob Android plugin in a scene singleton that is found lazily with
 * FindObjectOfType. On Awake it creates a bottom banner, requests an interstitial and calls the
 * throttled show method once, which leaves the counter at 1.
 */
using UnityEngine;
using Prime31;


public class AdmobIntegration : MonoBehaviour
{
	int count=0;
	private static AdmobIntegration _instance = null;
	public static AdmobIntegration SharedInstance 
	{ 
		get 
		{
			if (_instance == null) 
			{
				_instance = FindObjectOfType(typeof(AdmobIntegration)) as AdmobIntegration;
			}
			return _instance;
		}
	} 

	void Awake()
	{
		createBanners();
		requestTheInterstialAd();
		showTheInterstialAd();
	}

	public void createBanners()
	{
		AdMobAndroid.createBanner( "ca-app-pub-0000000000000000/0000000000", AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter );
	}
	
	public void requestTheInterstialAd()
	{
		AdMobAndroid.requestInterstital( "ca-app-pub-0000000000000000/1111111111");
	}

	public void showTheInterstialAd()
	{
		// Only every second call tries to show an ad. A counter of 0 becomes 1 and returns. A
		// counter of 1 resets to 0 and shows the interstitial, or requests one if none is loaded
		// yet.
		if(count<1 )
		{
			count++;
		}
		else
		{
			count=0;
			if( AdMobAndroid.isInterstitalReady() ) {
				AdMobAndroid.displayInterstital();
			}
			else{
				requestTheInterstialAd();
			}
		}
	}
	public void showMenuInterstitial()
	{
		if( AdMobAndroid.isInterstitalReady() ) {
			AdMobAndroid.displayInterstital();
		}
	}
	public void showBanner()
	{
		AdMobAndroid.hideBanner( false );
	}
	
	public void hideBanner()
	{
		AdMobAndroid.hideBanner( true );
	}
	public void refreshAdvertisement()
	{
		AdMobAndroid.refreshAd();
	}	
}

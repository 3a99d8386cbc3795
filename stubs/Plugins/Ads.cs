// Stand-in for the ad plug-in (AdMob, Leadbolt, Heyzap and Unity Ads behind one manager): ad
// services are not rebuilt, so each call writes to the log what the player would see.
using UnityEngine;

public class AdsManager
{
	static readonly AdsManager shared = new AdsManager();

	public string admobBannerID;
	public bool showBannerAtTop;
	public string admobIntertitialID;
	public string LeadboltApiKey;
	public string HeyzapPublisherID;
	public string UnityAdsId;

	public static AdsManager SharedObject()
	{
		return shared;
	}

	public void Initialize()
	{
		Debug.Log("Ads: initialized with banner " + admobBannerID + ", interstitial " + admobIntertitialID + ", Leadbolt " + LeadboltApiKey + ", Heyzap " + HeyzapPublisherID + ", Unity Ads " + UnityAdsId);
	}

	public void ShowBanner()
	{
		Debug.Log("Ads: banner shown at the " + (showBannerAtTop ? "top" : "bottom"));
	}

	public void HideBanner()
	{
		Debug.Log("Ads: banner hidden");
	}

	public void ShowAdmobInterstitial()
	{
		Debug.Log("Ads: AdMob interstitial shown");
	}

	public void ShowLeadboltVideoAd()
	{
		Debug.Log("Ads: Leadbolt video shown");
	}

	public void ShowUnityADS()
	{
		Debug.Log("Ads: Unity Ads video shown");
	}

	public void ShowHeyzapInterstitial()
	{
		Debug.Log("Ads: Heyzap interstitial shown");
	}
}

public class AppTrackerAndroid
{
	public static void loadModuleToCache(string module)
	{
		Debug.Log("Ads: Leadbolt " + module + " module cached");
	}
}

/*
 * Sets up ads. Awake gives the shared ad manager its IDs and banner position, then initializes it.
 * Start shows a banner and queues video caching. The first Update afterwards shows one
 * interstitial.
 */
using UnityEngine;

public class Nullable
{
	public static implicit operator bool(Nullable o)
	{
		return (o != null);
	}
}

public class ADSintializer : MonoBehaviour
{

	AdsManager manager = AdsManager.SharedObject();
	/// <summary>
	/// Static, so all instances share it; Start clears it and Update sets it right after showing
	/// the interstitial.
	/// </summary>
	public static bool check = false;

	void Awake ()
		{
				manager.admobBannerID = "ADMOB_BANNER_ID"; 
				manager.showBannerAtTop = false; 
				manager.admobIntertitialID = "ADMOB_INTERSTITIAL_ID"; 
				manager.LeadboltApiKey = "LEADBOLT_API_KEY"; 
				manager.HeyzapPublisherID = "HEYZAP_PUBLISHER_ID";
		manager.UnityAdsId="UNITY_ADS_ID";
				manager.Initialize ();
		}

		// Use this for initialization
		void Start ()
		{

				check = false;
				AdsManager.SharedObject ().ShowBanner ();
		// Invoke finds CachevideoAd by name, so renaming that method silently stops the two-second
		// delayed caching.
		Invoke("CachevideoAd",2);
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (check == false) {
			AdsManager.SharedObject ().ShowAdmobInterstitial ();
			check = true;
				}
		}

		public void videoAd ()
		{

				AdsManager.SharedObject ().ShowLeadboltVideoAd ();
		}

		void CachevideoAd ()
		{
		AppTrackerAndroid.loadModuleToCache ("video");
		}

		public void callUnityAds ()
		{
				AdsManager.SharedObject ().ShowUnityADS ();
		}


	
}

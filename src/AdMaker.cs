using UnityEngine;
using System.Collections;
using Prime31;

public class AdMaker : MonoBehaviour
{
	public static AdMaker instance;
	public static bool bCallExitBanner, bExitBannerCallLock;
	// Which reward the rewarded video that is showing gives
	public static bool isReviveRewardedVideo, isStoreRewardedVideo;
	static bool interstitialLoaded;

	const string BannerID = "YOUR_BANNER_AD_UNIT_ID";
	const string ExitBannerID = "YOUR_EXIT_BANNER_AD_UNIT_ID";
	const string locationPermission = "android.permission.ACCESS_COARSE_LOCATION";
	const string RewardedVideoZone = "indiaVsPakistanAndroidVideoReward";

	void Awake ()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
			MoPubHelper.CreateBanner (BannerID);
			UnityAdsHelper._handleFinished = RewardedVideoFinished;
		} else if (this != instance) {
			Destroy (gameObject);
		}
	}

	public static void ToggleBanner (bool show)
	{
		if (show) {
			MoPubHelper.ShowBanner ();
		} else {
			MoPubHelper.HideBanner ();
		}
	}

	public static void CreateExitBanner ()
	{
		MoPubHelper.CreateBanner (ExitBannerID);
		MoPubHelper.HideBanner ();
	}

	public static void ToggleExitBanner (bool show)
	{
		ToggleBanner (show);
	}

	public static void ShowInterstitial ()
	{
		MoPubHelper.ShowInterstitial ();
	}

	public static void RequestInterstitialAd ()
	{
		MoPubHelper.RequestInterstitial (DeviceCheckScript.isAndroidPhone () ? GameConstants.PhoneInterstitialID : GameConstants.TabInterstitialID, () => interstitialLoaded = true);
	}

	// Leaving a match shows the interstitial that was loaded for it
	public void ShowForfeitAd ()
	{
		if (interstitialLoaded) {
			interstitialLoaded = false;
			ShowInterstitial ();
		}
	}

	public void ShowRewardedVideo ()
	{
		UnityAdsHelper.ShowAd (RewardedVideoZone, UnityAdsHelper._handleFinished, null, null, null);
	}

	// A rewarded video watched to the end gives its reward: the revive brings the last batsman back and the match goes
	// on; the store's powershot video gives the incentivised powershots; any other (the store's and the end screen's)
	// gives the free coins, to the shop's store when the shop is open (else to the end screen's)
	static void RewardedVideoFinished ()
	{
		if (isReviveRewardedVideo) {
			isReviveRewardedVideo = false;
			MatchManager match = MatchManager.instance;
			match.yourWickets--;
			match.wicketText.text = match.yourWickets.ToString ();
			match.StartCoroutine (match.ToggleRevivePanel (false));
		} else if (isStoreRewardedVideo) {
			isStoreRewardedVideo = false;
			StoreHelper.totalPowerShots += GameConstants.IncentivisedDynamicPowershotCount;
			PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
			CollectDailyPowershots.instance.ShowPowershotReceivedPopup ();
		} else {
			GameObject shop = GameObject.Find ("StoreScript");
			(shop != null ? shop.GetComponent<StoreScript> () : StoreScript._inst).FreeCoins ();
		}
	}

	public void ShowDelayedLocationPermissionPopup ()
	{
		StartCoroutine (RequestLocationPermission ());
	}

	IEnumerator RequestLocationPermission ()
	{
		yield return new WaitForSeconds (1);
		if (!EtceteraAndroid.checkSelfPermission (locationPermission)) {
			EtceteraAndroid.requestPermissions (new string[] { locationPermission });
		}
	}
}

using UnityEngine;
using System.Collections;
using Prime31;

public class AdMaker : MonoBehaviour
{
	public static AdMaker instance;
	public static bool bCallExitBanner, bExitBannerCallLock;

	const string BannerID = "YOUR_BANNER_AD_UNIT_ID";
	const string ExitBannerID = "YOUR_EXIT_BANNER_AD_UNIT_ID";
	const string locationPermission = "android.permission.ACCESS_COARSE_LOCATION";

	void Awake ()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (gameObject);
			MoPubHelper.CreateBanner (BannerID);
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

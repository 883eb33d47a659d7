using UnityEngine;
using Prime31;

public static class GameConstants
{
	#region Screens
	public static ScreensEnum currentScreen = ScreensEnum.None;
	public static ScreensEnum previousScreen = ScreensEnum.None;

	public static void currentAndPreviousScreen (ScreensEnum current, ScreensEnum previous)
	{
		previousScreen = previous;
		currentScreen = current;
	}
	#endregion

	#region Settings kept across launches
	public static int soundStatus
	{
		get { return PlayerPrefs.GetInt ("soundStatus", 1); }
		set
		{
			PlayerPrefs.SetInt ("soundStatus", value);
			PlayerPrefs.Save ();
		}
	}

	public static string CountrySelected
	{
		get { return PlayerPrefs.GetString ("CountrySelected"); }
		set
		{
			PlayerPrefs.SetString ("CountrySelected", value);
			PlayerPrefs.Save ();
		}
	}

	public static bool isGameRated
	{
		get { return PlayerPrefs.GetInt ("isGameRated") == 1; }
		set
		{
			PlayerPrefs.SetInt ("isGameRated", value ? 1 : 0);
			PlayerPrefs.Save ();
		}
	}

	public static bool LocationPermissionAsked
	{
		get { return PlayerPrefs.GetInt ("LocationPermissionAsked") == 1; }
		set
		{
			PlayerPrefs.SetInt ("LocationPermissionAsked", value ? 1 : 0);
			PlayerPrefs.Save ();
		}
	}
	#endregion

	#region Session state
	public static bool isIntroStarted;
	public static bool isFinalTourneyWon;
	public static bool isProfileScreenOn;
	public static bool isProfileClicked;
	public static bool isFirstTimeBatSelection;
	public static bool isFeedbackOn;
	public static bool isShopScreenOn;
	public static bool isBookieOn;
	public static string currentTournament;
	public static bool normalDescriptionLoaded;
	public static bool challengeDescriptionLoaded;
	#endregion

	#region Store
	public const int Tour02Coins = 5000;
	public const int Tour03Coins = 7500;
	public const int Tour04Coins = 10000;
	#endregion

	#region Remote config and ads
	public const string INTERS_FREQUENCY_LINK = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/InterstitialFrequency.json";
	public static int InterstitFreq = 3;
	public static int IncentivisedDynamicPowershotCount = 10;
	public static bool ShowBaiduInterstit;
	public const string PhoneInterstitialID = "YOUR_PHONE_INTERSTITIAL_AD_UNIT_ID";
	public const string TabInterstitialID = "YOUR_TABLET_INTERSTITIAL_AD_UNIT_ID";
	#endregion

	#region Sign-in, prizes and push
	public static string MyPlayerID = string.Empty;
	public static string myName = string.Empty;
	public static WWW MyProfileImg;
	public static string myProfileImgLink;
	public static bool autoSignIn;
	public static bool EmailDataSent;
	public static string PNSRegistrationID = string.Empty;
	public static bool prizesActive = true;
	public static bool userClosed;
	public static WWW prizesSignPopupLink;
	public static WWW prizesSigninYoyo;
	#endregion

	public static void NoNetworkAvailable ()
	{
		EtceteraAndroid.showToast ("Internet not available", true);
	}
}

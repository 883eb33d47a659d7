/*
 * Holds the game's shared state as static members read and written across scenes: the current and
 * previous screen, mode flags, match and session state, team lookups and ad settings. Settings and
 * tournament progress are properties backed by PlayerPrefs under keys equal to their names, so
 * they outlive a relaunch, while plain fields last only for the process. Some setters call
 * PlayerPrefs.Save at once; the rest rely on PlayerPrefs saving on quit.
 */
using UnityEngine;
using Prime31;

public static class GameConstants
{
	#region Screens
	/// <summary>
	/// Both start at None, and MenuVisibilityScript falls back to the mode selection screen when no
	/// menu object carries the current screen's name.
	/// </summary>
	public static ScreensEnum currentScreen = ScreensEnum.None;
	public static ScreensEnum previousScreen = ScreensEnum.None;

	/// <summary>
	/// The previous screen is passed in rather than copied from currentScreen, so passing
	/// currentScreen records the step just taken.
	/// </summary>
	public static void currentAndPreviousScreen (ScreensEnum current, ScreensEnum previous)
	{
		previousScreen = previous;
		currentScreen = current;
	}
	#endregion

	#region Settings kept across launches
	public static int soundStatus
	{
		// Defaults to 1 when never stored, so sound starts on, and BallStumpCollision plays sound
		// only when this reads 1.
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
		// Stored as 1 or 0, and any other stored int reads as false.
		get { return PlayerPrefs.GetInt ("isGameRated") == 1; }
		set
		{
			PlayerPrefs.SetInt ("isGameRated", value ? 1 : 0);
			PlayerPrefs.Save ();
		}
	}

	public static int TutorialSeen
	{
		get { return PlayerPrefs.GetInt ("TutorialSeen"); }
		// Unlike the other settings, this setter does not call Save. Zero, the default, sends the
		// pre-match play button to the tutorial scene first.
		set { PlayerPrefs.SetInt ("TutorialSeen", value); }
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

	#region Game modes
	public static bool isNetPractice;
	/// <summary>
	/// The three flags are independent, and BatsmanSkills treats all three false as a tournament
	/// match.
	/// </summary>
	public static bool isNormalMode;
	public static bool isChallengeMode;
	// The Super Scorer bowler: the type BowlerScript bowls and the name the match shows
	public static string CurrentBowler;
	public static string bowlerType;
	#endregion

	#region Match state
	public static int shotNumber;
	public static string shotTimings;
	public static int playBallNumber;
	public static bool isGamePaused;
	public static bool isMatchForfeited;
	public static bool isTournamentOver;
	public static int matchCounter;
	public static int gameplaysBeforePrizeSignin;
	public static int NumberOfReviveVideosWatched;
	public static bool isShotHit;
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
	public static int BookieCount;
	public static bool isBowlingCoachOn;
	/// <summary>
	/// When on, BatsmanSkills raises the batting range by one, clamped to 5.
	/// </summary>
	public static bool isBattingCoachOn;
	public static bool isBackLeft;
	public static bool hasMoney;
	#endregion

	#region Tournament progress (what the tournaments read back after a relaunch is kept in PlayerPrefs)
	public static string currentTournament;
	public static bool isNextOpponentRan;
	public static bool isWin;
	public static bool istempTournament;
	public static bool isTeamSelected;

	public static int currentRound
	{
		// Defaults to 1 on a fresh install. Knockout_challenges adds matchesPlayed to it for the
		// Premier match number: round 2 with 1 match played gives match 6.
		get { return PlayerPrefs.GetInt ("currentRound", 1); }
		set { PlayerPrefs.SetInt ("currentRound", value); }
	}

	public static int matchesPlayed
	{
		get { return PlayerPrefs.GetInt ("matchesPlayed"); }
		set { PlayerPrefs.SetInt ("matchesPlayed", value); }
	}

	// Out of the tournament in progress: it is not played on, only left by the out screen's button
	public static bool isKnockedOut
	{
		get { return PlayerPrefs.GetInt ("isKnockedOut") == 1; }
		set { PlayerPrefs.SetInt ("isKnockedOut", value ? 1 : 0); }
	}

	public static bool isFinal
	{
		get { return PlayerPrefs.GetInt ("isFinal") == 1; }
		set { PlayerPrefs.SetInt ("isFinal", value ? 1 : 0); }
	}

	public static bool isSemiQualified
	{
		get { return PlayerPrefs.GetInt ("isSemiQualified") == 1; }
		set { PlayerPrefs.SetInt ("isSemiQualified", value ? 1 : 0); }
	}

	public static bool isKnockedFromSemis
	{
		get { return PlayerPrefs.GetInt ("isKnockedFromSemis") == 1; }
		set { PlayerPrefs.SetInt ("isKnockedFromSemis", value ? 1 : 0); }
	}

	public static int loseCount
	{
		get { return PlayerPrefs.GetInt ("loseCount"); }
		set { PlayerPrefs.SetInt ("loseCount", value); }
	}

	public static int storedOpponentScore
	{
		get { return PlayerPrefs.GetInt ("storedOpponentScore"); }
		set { PlayerPrefs.SetInt ("storedOpponentScore", value); }
	}
	#endregion

	#region Teams and kit colours
	/// <summary>
	/// countryAbbreviations must keep this list's order and length, because Abbreviated looks one
	/// up by its position in the other.
	/// </summary>
	static readonly string[] countries = { "India", "Australia", "New Zealand", "South Africa", "Pakistan", "Sri Lanka", "England", "West Indies", "Bangladesh", "Zimbabwe", "Ireland", "U.A.E", "Scotland", "Afghanistan" };
	static readonly string[] franchiseTeams = { "Bangalore Blasters", "Delhi Fighters", "Chennai Strikers", "Kolkata Wildcats", "Mumbai Champions", "Rajasthan Warriors", "Punjab Lions", "Hyderabad Heroes" };

	public static int MyCountryID;
	public static int OppCountryID;
	public static int MyTeamID;
	public static int OppTeamId;

	public static string currentOpponent;
	static readonly string[] countryAbbreviations = { "IND", "AUS", "NZ", "SA", "PAK", "SL", "ENG", "WI", "BAN", "ZIM", "IRE", "UAE", "SCO", "AFG" };

	// The short names the scoreboard shows for the player's team and the opponent
	public static string getAbbrevaitedTeams ()
	{
		// Reads the player's team from the "PlayerTeam" key, not from CountrySelected.
		return Abbreviated (PlayerPrefs.GetString ("PlayerTeam"));
	}

	public static string getAbbrevaitedOppTeams ()
	{
		return Abbreviated (currentOpponent);
	}

	static string Abbreviated (string team)
	{
		// A name not in the country list comes back unchanged: "Delhi Fighters" stays as it is,
		// while "Sri Lanka" at index 5 gives "SL".
		int i = System.Array.IndexOf (countries, team);
		return i < 0 ? team : countryAbbreviations [i];
	}

	public static void setOpponentColor (string teamName)
	{
		// Array.IndexOf stores -1 when the name is not a listed country.
		OppCountryID = System.Array.IndexOf (countries, teamName);
	}

	public static void setOpponentColor2 (string teamName)
	{
		// The same lookup in the franchise list, so a country name here gives -1.
		OppTeamId = System.Array.IndexOf (franchiseTeams, teamName);
	}
	#endregion

	#region Descriptions and challenges
	public static bool normalDescriptionLoaded;
	public static bool challengeDescriptionLoaded;
	public static bool isChallengesCompleted;

	// The name of a challenge of the net practice list (1 to 20)
	public static string challengeName (int challenge)
	{
		// The name is built from the number alone, so any int gives a name.
		return "Challenge " + challenge;
	}
	#endregion

	#region Store
	public static bool isBillingSupported = true;

	public static void BillingNotSupported ()
	{
		EtceteraAndroid.showToast ("Billing not supported on this device", true);
	}

	public const int Tour02Coins = 5000;
	public const int Tour03Coins = 7500;
	public const int Tour04Coins = 10000;
	#endregion

	#region Remote config and ads
	public const string INTERS_FREQUENCY_LINK = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/InterstitialFrequency.json";
	/// <summary>
	/// Starting values; AdMaker adds IncentivisedDynamicPowershotCount powershots for each finished
	/// store video.
	/// </summary>
	public static int InterstitFreq = 3;
	public static int IncentivisedDynamicPowershotCount = 10;
	public static bool ShowBaiduInterstit;
	public const string PhoneInterstitialID = "YOUR_PHONE_INTERSTITIAL_AD_UNIT_ID";
	public const string TabInterstitialID = "YOUR_TABLET_INTERSTITIAL_AD_UNIT_ID";
	#endregion

	#region Sign-in, prizes and push
	/// <summary>
	/// These start as empty strings rather than null.
	/// </summary>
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

/*
 * Runs the title screen. It sets the frame rate, keeps the display awake and, on first entry,
 * starts music, analytics and a remote settings fetch. On tap it chooses between the
 * location-permission screen and mode selection, then loads MenuScene asynchronously. The Escape
 * key toggles an exit popup and keeps AdMaker's exit-banner flags in step with it. Static flags
 * here and in GameConstants tell later screens where the player came from.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Prime31;

public class IntroScript : MonoBehaviour
{
	public PrizesSignIn prizeSignIn;
	public GooglePlusScript googlePlusScript;
	/// <summary>
	/// Both flags are static so later scenes can tell the player passed through this screen. They
	/// are set to true here and never cleared in this script.
	/// </summary>
	public static bool cameFromIntro, cameFromStart_forPNS;

    public Text tapText;
    public GameObject permissionPopup;

    bool bExitPopupShown;
    public GameObject exitPopup;

    public Button Sound_btn;
    public Sprite sound_off, sound_on;
	public bool pressed;
	private string locationPermission = "android.permission.ACCESS_COARSE_LOCATION";
	
	void Awake()
	{
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
    }

	
	void Start () {

        tapText.text = "TAP TO CONTINUE"; 

        GameConstants.isFinalTourneyWon = false;
        if (GameConstants.soundStatus == 1)	
		{
			SoundManager.PlayMainScore ();
		}
		AdMaker.ToggleBanner (false);
		// The session start, first-launch check and remote fetch run only while
		// GameConstants.isIntroStarted is false. This script only reads that flag.
		if (!GameConstants.isIntroStarted) {

			GameConstants.currentAndPreviousScreen (ScreensEnum.IntroScreen, ScreensEnum.None);
			FlurryHelper.StartSession ("YOUR_FLURRY_API_KEY");

			// The key defaults to 0 and is then set to 1, so the first-time profile and
			// bat-selection flags are raised once per install.
			if(PlayerPrefs.GetInt ("First Time Play",0) == 0){

                PlayerPrefs.SetInt("First Time Play",1);

                GameConstants.isProfileScreenOn = true;
                GameConstants.isFirstTimeBatSelection = true;
            }

            StartCoroutine (FetchInterstitFreq ());
		}


        cameFromIntro = true;

		// A saved balance takes priority; a new player starts with 15 power shots.
		if(PlayerPrefs.HasKey ("PowerShotbalance")){
			StoreHelper.totalPowerShots = PlayerPrefs.GetInt ("PowerShotbalance");
		}
		else {
			StoreHelper.totalPowerShots = 15;
		}

        // Creates the exit banner up front and sets both exit-banner flags to false.
        AdMaker.CreateExitBanner();
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The first Escape press shows the popup, sets both flags and shows the banner. The
            // next press hides the popup and clears the flags.
            if (!bExitPopupShown)
            {
                exitPopup.SetActive(true);
                AdMaker.bCallExitBanner = true;
                AdMaker.bExitBannerCallLock = true;
                AdMaker.ToggleExitBanner(true);
                
                bExitPopupShown = true;
            }
            else
            {
                bExitPopupShown = false;
                AdMaker.bCallExitBanner = false;
                AdMaker.bExitBannerCallLock = false;

                exitPopup.SetActive(false);
            }
        }
    }
	
	public void ExitYes()
    {
        Application.Quit();
    }

    public void ExitNo()
    {
        // Does the same reset as the second Escape press, for the popup's No button.
        bExitPopupShown = false;
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
        
        exitPopup.SetActive(false);
    }

    public void OpenStaticExitAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnovan.gullycricket&referrer=utm_source%3Dexit%26utm_campaign%3Dindo_pak"); 
    }

    /// <summary>
    /// Requests remote settings. On success it reads result.interstitial_timer, and from
    /// result.extras it reads IncentivisedPowershots and baidu_interstitial. An int setting changes
    /// only if it is present and parses after trimming. For example, " 45 " becomes 45, while "abc"
    /// keeps the old value.
    /// </summary>
    IEnumerator FetchInterstitFreq()
	{
		WWW req = new WWW( GameConstants.INTERS_FREQUENCY_LINK );
		
		yield return req;
		
		if (req.error == null) {
			Hashtable dataHm = (Hashtable)MiniJSONModified.jsonDecode( req.text);
			var results = dataHm["result"] as Hashtable;
            // extras is looked up only inside a non-null result, so a response without "result"
            // skips both blocks.
            var extrasHT = results != null ? results["extras"] as Hashtable : null;

            if (results != null) {

				int i_temp = GameConstants.InterstitFreq;

				if (results["interstitial_timer"] != null) {
					if (int.TryParse (results["interstitial_timer"].ToString ().Trim (), out i_temp)) {
						GameConstants.InterstitFreq = i_temp;
					}
				}

			}

            if(extrasHT != null)
            {
                int powerShots_temp = GameConstants.IncentivisedDynamicPowershotCount;

                if (extrasHT["IncentivisedPowershots"] != null)
                {
                    if (int.TryParse(extrasHT["IncentivisedPowershots"].ToString().Trim(), out powerShots_temp))
                        GameConstants.IncentivisedDynamicPowershotCount = powerShots_temp;
                }

				if (extrasHT["baidu_interstitial"] != null)
				{
					// The value counts as on only when its trimmed text is exactly "1".
					GameConstants.ShowBaiduInterstit = extrasHT["baidu_interstitial"].ToString().Trim()=="1";
				}
            }

		}
        // This line is outside the error check, so prizes are activated after every fetch attempt,
        // including a failed one.
        prizeSignIn.ActivatePrizes();
    }

	
	public void StartGame()
	{	
		tapText.text = "LOADING...";
        Debug.Log("Country selected " + GameConstants.CountrySelected);
        // An empty country goes to the permission screen, and India or Pakistan go through the
        // permission check. Any other value changes no screen here, but MenuScene still loads
        // below.
        if (GameConstants.CountrySelected == string.Empty)
        {
            GameConstants.currentAndPreviousScreen(ScreensEnum.PermissionPopupScreen, ScreensEnum.IntroScreen);
        }
        else if(GameConstants.CountrySelected == "India" || GameConstants.CountrySelected == "Pakistan" )
        {
            // The permission screen is shown again only when the permission is missing and the
            // system says a rationale should be shown. Otherwise, including when the permission is
            // granted, the player goes to mode selection.
            if (!EtceteraAndroid.checkSelfPermission(locationPermission)
                && EtceteraAndroid.shouldShowRequestPermissionRationale(locationPermission))
            {
                GameConstants.currentAndPreviousScreen(ScreensEnum.PermissionPopupScreen, ScreensEnum.IntroScreen);
            }
            else
            {
                GameConstants.currentAndPreviousScreen(ScreensEnum.ModeSelectionScreen, ScreensEnum.IntroScreen);
            }
        }

        Debug.Log(AdMaker.bCallExitBanner + ", " + AdMaker.bExitBannerCallLock);
        

        cameFromStart_forPNS = true;

		New_Challenge_manager.normalMatchLost=false;
		New_Challenge_manager.normalMatchWon=false;

		FlurryHelper.LogEvent("Start Game");

		StartCoroutine(_MenuScene() );
	}
	
	IEnumerator _MenuScene()
	{
		// Yielding the AsyncOperation resumes this coroutine once MenuScene has finished loading.
		AsyncOperation async=Application.LoadLevelAsync("MenuScene");
		yield return async;
	}
	
	public void Sound_Play_Stop()
	{
		// When pressed is true, the button shows sound off. Each press updates the matching
		// counter and logs its running total, and ToggleSound flips the actual sound on every
		// call.
		if (!pressed)
		{
			pressed = true;
			Sound_btn.image.sprite = sound_off;
			CareerScript.SoundOFFInIntroScreen ++;
			FlurryHelper.LogEvent("Sound OFF", "Source", "Intro Screen", "SoundOFFInIntroScreen", CareerScript.SoundOFFInIntroScreen.ToString());
        }
		else
		{
			pressed = false;
			
			CareerScript.SoundONInIntroScreen ++;
			FlurryHelper.LogEvent("Sound ON", "Source", "Intro Screen", "SoundONInIntroScreen", CareerScript.SoundONInIntroScreen.ToString());
            Sound_btn.image.sprite = sound_on;
		}
		
		SoundManager.ToggleSound();
	}

	public void PlayTitleAnimation ()
	{

	}

	public void ShowPermissionPopup()
	{
        string ACCESS_COARSE_LOCATION = "android.permission.ACCESS_COARSE_LOCATION";
        // On the first ask with the permission missing, it shows the popup and marks the
        // permission as asked. Later, if the permission is still missing and a rationale is due,
        // the popup shows again. In all other cases the game starts directly.
        if (!EtceteraAndroid.checkSelfPermission(ACCESS_COARSE_LOCATION)
            && !GameConstants.LocationPermissionAsked)
        {
            GameConstants.LocationPermissionAsked = true;
            permissionPopup.SetActive(true);
        }
        else if (!EtceteraAndroid.checkSelfPermission(ACCESS_COARSE_LOCATION)
                && EtceteraAndroid.shouldShowRequestPermissionRationale(ACCESS_COARSE_LOCATION))
        {
            permissionPopup.SetActive(true);
        }
        else
		{
			StartGame();
		}
	}

    public void RequestPermission()
    {
        permissionPopup.SetActive(false);
        StartGame();
		// The game load starts first, then AdMaker is asked for its delayed system permission
		// prompt.
		AdMaker.instance.ShowDelayedLocationPermissionPopup();
    }
}

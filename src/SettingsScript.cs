/*
 * Drives the settings and pause screens: sound toggling, country choice, the rating reward,
 * sharing, social achievements and leaderboards, and outside links. Most outbound actions first
 * check internet reachability and otherwise call GameConstants.NoNetworkAvailable or show a toast.
 * Signing in from the achievements or leaderboard buttons stores the player's id and name and
 * posts them through SendEmailData. Only then does the requested UI open. Shared state lives in
 * GameConstants, while usage counters in CareerScript are sent with analytics events.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;
using System.Linq;
using System.Text;

public class SettingsScript : MonoBehaviour {
	
	public SendEmailData sendEmail;

	public Text soundText;
	public Image soundIcon;

	public Sprite soundOn;
	public Sprite soundOff;

	/// <summary>
	/// The first instance to wake is kept as the shared one.
	/// </summary>
	public static SettingsScript _inst;

	public string rateUrl;

	public Text countrySelectedText;
   

    public GameObject screenFilterButton;

	public GameObject [] countryTicks;

	public Text incentivisedPowershotText;
	public GameObject incentivisedPowershotButton;

    /// <summary>
    /// Set by Home_netpractice; nothing in this class clears it.
    /// </summary>
    public static bool FromtheNetPractice = false;
	
	void Awake ()
	{					
		if (_inst == null) 
		{
			_inst = this;			
		}		
	}
	
	
	void OnEnable()
	{
		// Ticks refresh only on screens that have the country label. Index 0 is India and 1 is
		// Pakistan; any other value clears both.
		if (countrySelectedText != null)
		{
			if (GameConstants.CountrySelected == "India")
			{
				countryTicks [0].SetActive (true);
				countryTicks [1].SetActive (false);
			} else if (GameConstants.CountrySelected == "Pakistan")
			{
				countryTicks [0].SetActive (false);
				countryTicks [1].SetActive (true);
			}else
			{
				countryTicks [0].SetActive (false);
				countryTicks [1].SetActive (false);
			}
		}		
		// Before rating, the reward count shows on the rate button; after rating, the button is
		// hidden.
		if (!GameConstants.isGameRated)
		{
			if (incentivisedPowershotText != null)
			{
				incentivisedPowershotText.text = GameConstants.IncentivisedDynamicPowershotCount.ToString ();
			}
		} else
		{
			if (incentivisedPowershotButton != null)
			{
				incentivisedPowershotButton.SetActive (false);
			}
		}
	}
	
	
	void Start () 
	{
		// 0 shows the off state and any other value shows the on state. soundText is optional, but
		// soundIcon must be assigned.
		if(GameConstants.soundStatus == 0)
		{
			if(soundText != null)
			{
				soundText.text = "SOUND OFF";	
			}			
			
			soundIcon.sprite = soundOff;
		}
		else
		{
			if(soundText != null)
			{
				soundText.text = "SOUND ON";	
			}
			
			soundIcon.sprite = soundOn;
		}
	}
     
	public void shareFacebook()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://share.studio.example/appsharer/index.php?appID=com.example.indvspak&feed=FB&source=android");
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	public void shareTwitter()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://share.studio.example/appsharer/index.php?appID=com.example.indvspak&feed=Tweet&source=android");
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}

	/// <summary>
	/// Share this app through email.
	/// </summary>
	public void shareMail ()
	{				
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			// The message is built here and opened in the device email composer with no recipient
			// and a fixed subject.
			StringBuilder sb = new StringBuilder();
			sb.Append("Hey!\n\n");
			sb.Append("Guess what? I'm playing for my nation! I've been hitting six after six, and the crowd's going wild!\n\n");
			sb.Append("You simply have to take a look at this game!\n\n");
			sb.Append("http://bit.ly/indvspak_andr\n\n");
			EtceteraAndroid.showEmailComposer(string.Empty,"Ready to bat for your country?",sb.ToString(),false);
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}

	public void shareWhatsapp()
	{
		FlurryHelper.LogEvent("Share - Whatsapp",new string[]{"Source","Settings"});
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{			
			// Opens a messaging deep link that carries the share text inline.
			Application.OpenURL ("whatsapp://send?text=Choose your team – India or Pakistan! Claim a big win for your team. Take on your opponent in some of the most legendary matches including the World Cups. Download for FREE @ExampleStudio from Google Play app store and keep India’s winning streak going! http://bit.ly/indvspak_andr");
		} else
		{
			GameConstants.NoNetworkAvailable ();
		}
	}
	
	public void showAchievements()
	{
		FlurryHelper.LogEvent("Achievements");
		
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			// Signed-in players see the UI at once. Others sign in first, and the UI opens only
			// from the success callback; a failure clears autoSignIn and shows nothing.
			if(Social.localUser.authenticated == true)
			{				
				Social.ShowAchievementsUI();
			}
			else
			{
				Social.localUser.Authenticate((bool success) => {
					if(success)
					{
						authenticationSucceededEvent(null);
						Social.ShowAchievementsUI();
					}
					else
					{
						GameConstants.autoSignIn = false;	
					}
				}
				);
			}	
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
		
	}
	
	public void showLeaderboard()
	{
		
		FlurryHelper.LogEvent("ES - Leaderboard");
		
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			// Same sign-in flow as showAchievements, ending in the leaderboard UI.
			if(Social.localUser.authenticated == true)
			{				
				Social.ShowLeaderboardUI();
			}
			else
			{
				Social.localUser.Authenticate((bool success) => {
					if(success)
					{
						authenticationSucceededEvent(null);
						Social.ShowLeaderboardUI();
					}
					else
					{
						GameConstants.autoSignIn = false;	
					}
				}
				);
			}			
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	public void MoreGamesSettingsScreen()
	{
		FlurryHelper.LogEvent("PS - More Games");
        // Incremented before logging, so the event carries the new count.
        CareerScript.MoreFromSettingsScreen++;
        FlurryHelper.LogEvent("More Games", new string[] { "Source", "Settings", "CounterMoreFromSettings", CareerScript.MoreFromSettingsScreen.ToString() });
        if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://www.studio.example/en/?utm_source=game&utm_medium=india_vs_pakistan_android&utm_campaign=android_more_games");
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}		
	}
	
	public void MoreGamesPauseScreen()
	{
        CareerScript.MoreFromPauseScreen++;
        FlurryHelper.LogEvent("More Games", new string[] { "Source", "End Screen","CounterMoreFromPause", CareerScript.MoreFromPauseScreen.ToString()});
        if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://www.studio.example/en/?utm_source=game&utm_medium=india_vs_pakistan_android&utm_campaign=android_more_games");
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}		
	}
	
	public void ToggleVolume()
	{
        FlurryHelper.LogEvent ("PS - Sound");
        // Driven by soundStatus, with 1 for on and 0 for off; any other value leaves everything
        // unchanged.
        if (GameConstants.soundStatus == 1)
		{
			if (Application.loadedLevelName == "InGameScene")
			{
				SoundManager.Mute ();
			} else
			{
				SoundManager.Mute ();
			}
			GameConstants.soundStatus = 0;
			
			if (soundText != null)
			{
				soundText.text = "SOUND OFF";
			}
			
			soundIcon.sprite = soundOff;
			CareerScript.SoundOFFInPauseScreen++;
			FlurryHelper.LogEvent ("Sound OFF", new string[] { "Source", "Settings Screen" });
		} else if (GameConstants.soundStatus == 0)
		{
			// Turning sound on restores volume and restarts the scene's track: the crowd in
			// InGameScene and the menu score elsewhere.
			SoundManager.Volume (true);
				GameConstants.soundStatus = 1;

				if (soundText != null)
				{
					soundText.text = "SOUND ON";
				}
				soundIcon.sprite = soundOn;
				if (Application.loadedLevelName == "InGameScene")
				{
					SoundManager.PlayCrowd ();
				} else
				{
					SoundManager.PlayMainScore ();
				}

			CareerScript.SoundONInPauseScreen++;
			
			FlurryHelper.LogEvent ("Sound ON", new string[] { "Source", "Settings Screen" });
		}
	}

    public void PracticeToggleVolume()
    {
        FlurryHelper.LogEvent("PS - Sound");
        // Reads the current state from SoundManager instead of soundStatus, then sets soundStatus
        // to match. The label and icon are not touched.
        if (SoundManager.CheckSoundStatus())
        {
            if (Application.loadedLevelName == "InGameScene")
            {
                SoundManager.Mute();
            }
            else
            {
                SoundManager.Mute();
            }

            GameConstants.soundStatus = 0;
            CareerScript.SoundOFFInPauseScreen++;            
            FlurryHelper.LogEvent("Sound OFF", new string[] { "Source", "Pause Screen", "SoundOFFInPauseScreen", CareerScript.SoundOFFInPauseScreen.ToString() });
        }
        else if (!SoundManager.CheckSoundStatus())
        {
            SoundManager.Volume(true);
            GameConstants.soundStatus = 1;
            if (Application.loadedLevelName == "InGameScene")
            {
                SoundManager.PlayCrowd();
            }
            else
            {
                SoundManager.PlayMainScore();
            }
            CareerScript.SoundONInPauseScreen++;
            FlurryHelper.LogEvent("Sound ON", new string[] { "Source", "Pause Screen", "SoundONInPauseScreen", CareerScript.SoundONInPauseScreen.ToString() });
        }
    }
	 /// <summary>
	 /// Copies the signed-in player's id and name into GameConstants before SendMyData reads them
	 /// for its form.
	 /// </summary>
	 private void authenticationSucceededEvent(string param = null)
	{
			GameConstants.MyPlayerID = Social.localUser.id;
						GameConstants.myName = Social.localUser.userName;		
			sendEmail.SendMyData ();
			GameConstants.autoSignIn = true;	    
			

		}

	private void authenticationFailedEvent(string error)
	{
			GameConstants.autoSignIn = false;	
	}	

	public void ShopScreen()
	{
		// Loads the shop scene directly, with no network check.
		Application.LoadLevel("ShopScene");
	}

	public void ReplayChallenge()
	{
		FlurryHelper.LogEvent("PS - Replay");
		// An interstitial is requested before the game scene reloads.
		AdMaker.ShowInterstitial();
		Application.LoadLevel("InGameScene");
	}

	public void Home_netpractice()
	{
		FlurryHelper.LogEvent("PS - Chapter Selection");
		FromtheNetPractice = true;
	}

	public void RateApp()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			// The reward is granted once. isGameRated is set and the incentive is added to
			// totalPowerShots before the store page opens, so later taps do nothing, whatever
			// happens on that page.
			if(!GameConstants.isGameRated)
			{
				GameConstants.isGameRated = true;
				StoreHelper.totalPowerShots += GameConstants.IncentivisedDynamicPowershotCount;
				Application.OpenURL(rateUrl);
				FlurryHelper.LogEvent("Rate Us");
                // Unlike in OnEnable, the button is not null-checked here, so it must be assigned.
                incentivisedPowershotButton.SetActive(false);
            }
		}
		else
		{
			EtceteraAndroid.showToast("Internet not available",true);
		}
	}
 
	public void ToggleCountrySelection()
	{
		// Any value other than India switches to India, so an unset country becomes India. The
		// label, global choice, analytics event and match descriptions change together.
		if (GameConstants.CountrySelected == "India")
		{
			countrySelectedText.text = "Pakistan";
			GameConstants.CountrySelected = "Pakistan";

            GAHelper.LogEvent ("Select Play as Pakistan", "Source", "Setting Screen");
            
			TransitionEffect._inst.LoadMatchDescriptions ();
		} else
		{
			countrySelectedText.text = "India";
			GameConstants.CountrySelected = "India";

            GAHelper.LogEvent ("Select Play as India", "Source", "Setting Screen");
			
			TransitionEffect._inst.LoadMatchDescriptions ();
		}
	}

	//Privacy policy changes
	public void OnPrivacyPolicyClicked()
	{
		// Like the other outbound links, this opens only when the network is reachable.
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL ("http://www.studio.example/corporate/privacy-policy-mobile.asp");	
		} else
		{
			GameConstants.NoNetworkAvailable ();
		}
	}
}

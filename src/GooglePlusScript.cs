/*
 * Manages Google Play Games sign-in as a singleton that survives scene loads, and sends
 * achievement requests through that sign-in. On start, if the network is reachable and the player
 * has not dismissed the prompt before, it activates the platform and tries to authenticate. A
 * dismissal is stored in prefs so later launches skip the automatic prompt. A successful sign-in
 * copies the user's name and id into GameConstants and then finishes any leaderboard or
 * achievement request recorded in the static button flags.
 */
using UnityEngine;
using Prime31;
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public class GooglePlusScript : MonoBehaviour
{  
	public GameObject googleSignInBtn;	
	public GameObject googleSignOutBtn;
	static bool singleSignin = false;		
	string playerImageUrl;
	
	public SendEmailData sendEmail;
	/// <summary>
	/// These flags record which action started a sign-in, so authenticationSucceededEvent can
	/// finish that action when the asynchronous callback returns. They are static so other scripts
	/// can set them.
	/// </summary>
	public static bool leaderboardButtonPressed, achievementButtonPressed;

    public static GooglePlusScript instance;
	
	void Awake(){
		// The first instance claims the static slot and persists across scenes. Any later copy,
		// such as one placed in a reloaded scene, destroys its own GameObject.
		if (instance == null) {
			
			instance = this;
			
			// Don't destroy this singleton when a new level is loaded
			DontDestroyOnLoad(gameObject);
			
		}
		// Destroy this singleton when a another singleton lives in the scene
		else if (this != instance) {
			
			Destroy (gameObject);
			
			
		}
	}

	void Start(){

		if (Application.internetReachability != NetworkReachability.NotReachable) {

            if (!PlayerPrefsX.GetBool("GPGSDismissed", false))
            {
                AutoAuthenticate();
            }

		}
		
	}

    /// <summary>
    /// Tracks whether the team selection panel is expanded. Only googleSignIn changes it, and only
    /// when the player is already signed in.
    /// </summary>
    public static bool PanelOpenClose = false;
    public void AutoAuthenticate()
    {
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        // Activation comes before any Social.localUser call so that those calls go to Play Games.
        GooglePlayGames.PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    authenticationSucceededEvent();
                }
                else
                {
                    Debug.Log("GPGS POPUP DISMISSED");
                    // Start checks this flag and stops prompting on later launches. googleSignIn
                    // does not check it, so a manual sign-in still works.
                    PlayerPrefsX.SetBool("GPGSDismissed", true);
                }
            });

        }
        else
        {
        }
    }
	
	public void googleSignIn()
	{		
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			
                Debug.Log("SIGN IN OUT");
                if (!Social.localUser.authenticated)
                {
                    Debug.Log("SIGN IN IN");
                    Social.localUser.Authenticate((bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("SIGN IN SUCCESS");
                            authenticationSucceededEvent();
                        }
                        else
                        {
                            Debug.Log("SIGN IN FAILURE");
                        }
                    });
                }
                else
                {
                    // When already signed in, the button scales the panel's X to 0.6317527 or to 0
                    // over 0.5 seconds, alternating on each press.
                    if (PanelOpenClose == false)
                    {
                        PanelOpenClose = true;
                        SuperScorer_team_selection._inst.panel_new.transform.DOScaleX(0.6317527f, 0.5f);
                    }
                    else
                    {
                        PanelOpenClose = false;
                        SuperScorer_team_selection._inst.panel_new.transform.DOScaleX(0, 0.5f);
                    }

                }

		} else {
			
			GameConstants.NoNetworkAvailable();
		}
	}
	

    void authenticationSucceededEvent(string param = null)
    {
        PlayerPrefs.SetString("GooglePlayerName", Social.localUser.userName);

        Debug.Log("SIGN IN PLAYER NAME" + Social.localUser.userName);
        GameConstants.MyPlayerID = Social.localUser.id;
        GameConstants.myName = Social.localUser.userName;

        // Unlike the achievement flag below, the leaderboard flag is left set here.
        if (leaderboardButtonPressed)
        {
            LeaderboardScript.SubmitScoresToLeaderboard();
        }
        if (achievementButtonPressed)
        {
            AchievementsScript.CountChallengesAndSubmit();

            Social.ShowAchievementsUI();

            achievementButtonPressed = false;
        }
    }



    void authenticationFailedEvent(string error)
    {

    }
	
	public void googleSignOut()
	{
        PlayGamesPlatform.Instance.SignOut();
	}

	void userSignedOut()
	{
	}


	void OnEnable(){
	}
	void OnDestroy(){
	}

	// Achievements states
	public void ShowAchievements()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			
			// The flag is set before the authentication check. If a sign-in is needed, the success
			// callback then submits the counts and opens the achievements UI.
			achievementButtonPressed = true;

            FlurryHelper.LogEvent("Achievements");

			if(Social.localUser.authenticated)
			{
				AchievementsScript.CountChallengesAndSubmit();
			
				Social.ShowAchievementsUI();

                achievementButtonPressed = false;
            }
			else
			{
				instance.AutoAuthenticate();
			}
			
			
			
		} else {
			
			EtceteraAndroid.showToast("Internet not available", true);
		}

		
	}
}

/*
 * Handles the menu screen's actions: profile entry, tournament choice, new-or-continue prompts,
 * shop loading and the paid bookie option. Most actions write PlayerPrefs or GameConstants flags,
 * then pass screen changes to the MenuVisibilityScript on the same object. Start looks that script
 * up, so it must run before those handlers. Saving a profile writes fixed name and team values,
 * then calls init on the CareerScript found by object name.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class MenuScreenScript : MonoBehaviour
{
	public GameObject continueBtn;
	public GameObject profileContinueBtn;
	public GameObject progressPopup;
	public Text progressText ;

	MenuVisibilityScript menuvisibilityscript;
	TournamentScript tournamentscript;
	CareerScript careerscript;

    public InputField inputText;
    public bool _clicked = false ;
    public string battingStyle = "Right" ;

	void Awake ()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		GameConstants.isIntroStarted = true;
		menuvisibilityscript = GetComponent<MenuVisibilityScript> ();
		// Find matches by object name, so the scene needs an active object named CareerScript
		// carrying that component.
		careerscript = GameObject.Find ("CareerScript").GetComponent<CareerScript> ();
	}

	#region Loading Tournament Selection Scree
	public void loadTournamentSelectionScreen ()
	{
		
	}
	#endregion

        public void checkForText()
        {
            // The profile Continue button is offered only when at least one character has been
            // typed.
            if (inputText.text.Length == 0) {
                profileContinueBtn.SetActive (false);
            } else {
                profileContinueBtn.SetActive (true);
            }
        }

        public void battingStyleFunc(bool hand)
        {
            if (hand) {
                this.battingStyle = "Right";
            } else {
                this.battingStyle = "Left";
            }
        }
    
		#region Profile Screen Methods
	/// <summary>
	/// The saved batting style is drawn at random, Range(0, 2) giving 0 for Right or 1 for Left,
	/// replacing whatever battingStyleFunc set. careerscript.init runs after all prefs are written.
	/// </summary>
	public void savePlayerProfile ()
	{

		GameConstants.isProfileScreenOn = false;
		GameConstants.isProfileClicked = false;
		menuvisibilityscript.feedbackBtn.SetActive (true);
		inputText.text = "abc";
		int rand = UnityEngine.Random.Range (0, 2);
		if (rand == 0) {
			battingStyle = "Right";
		} else {
			battingStyle = "Left";
		}
		PlayerPrefs.SetString ("Player Profile Name", "abc");
		PlayerPrefs.SetString ("Player Batting Style", battingStyle);
		PlayerPrefs.SetString ("PlayerTeam", "India");
		if (GameConstants.isFirstTimeBatSelection) {
			GameConstants.isFirstTimeBatSelection = false;
		}
		careerscript.init ();
	}

	#endregion

	void Update ()
	{
	}

	#region Selecting Tournament
	public void tournamentSelected (string tournament)
	{
		PlayerPrefs.SetString ("SelectedTournament", tournament);
		GameConstants.currentTournament = tournament;
	}

        #endregion
    
        // Check if new game or continue game is clicked...

        public void checkIfNewOrContinueGame()
        {
            // Any saved value other than None turns feedback on; only the four tournament keys
            // below open the discard popup.
            if(PlayerPrefs.GetString ("Tournament in Progress") != "None") {
                GameConstants.isFeedbackOn = true;
                switch (PlayerPrefs.GetString ("Tournament in Progress")) {
                    case "Tournament1":
                        progressPopup.SetActive (true);
                        progressText.text = "Tri-Series Tournament in progress. \nWould you like to discard it?";
                        break;
                    
                    case "Tournament2":
                        progressPopup.SetActive (true);
                        progressText.text = "Power Cup Tournament in progress. \nWould you like to discard it?";
                        break;

                    case "Tournament3":
                        progressPopup.SetActive (true);
                        progressText.text = "Champions Cup Tournament in progress. \nWould you like to discard it?";
                        break;

                    case "Tournament4":
                        progressPopup.SetActive (true);
                        progressText.text = "Premier Knockout is in progress. \nWould you like to discard it?";
                        break;
                }
            }
        }
    

	#region NewGame and Continue Btn pressed
	// Continue clicked
	public void continueClicked ()
	{
		GameConstants.isFeedbackOn = false;
		menuvisibilityscript.preMatchScreenVisiblity ();	
        
	    }

	// New Game clicked
	public void newGameClicked ()
	{
		// Premier knockout progress is kept in knock_0 to knock_6, so those are zeroed before the
		// run is marked None.
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
			PlayerPrefs.SetInt("knock_0", 0);
			PlayerPrefs.SetInt("knock_1", 0);
			PlayerPrefs.SetInt("knock_2", 0);
			PlayerPrefs.SetInt("knock_3", 0);
			PlayerPrefs.SetInt("knock_4", 0);
			PlayerPrefs.SetInt("knock_5", 0);
			PlayerPrefs.SetInt("knock_6", 0);
		}
		GameConstants.isFeedbackOn = false;
		PlayerPrefs.SetString ("Tournament in Progress", "None");
		// Marks the player selection screen as current and reloads the menu by way of the Blank
		// scene.
		GameConstants.currentAndPreviousScreen (ScreensEnum.PlayerSelectionScreen, ScreensEnum.None);
		Application.LoadLevel("Blank");
		Application.LoadLevel ("MenuScene");
	}
	#endregion

	#region Loading and Closing Shop
	public void loadShop (string value)
	{
		StoreVisibilityScript.currentShopScreen = value;
		GameConstants.isShopScreenOn = true;
		// Additive loading keeps the menu scene loaded underneath the shop.
		Application.LoadLevelAdditive ("ShopScene");
	}
	#endregion

	public void resetTourney ()
	{
		// Drops the saved tournament and returns to mode selection.
		PlayerPrefs.SetString ("Tournament in Progress", "None");
		menuvisibilityscript.modeSelectionVisibility (ScreensEnum.ModeSelectionScreen.ToString ());
	}

	public void activateBookie ()
	{
		// Needs at least 1000 coins and an inactive bookie, so it charges only once: 1500 coins
		// become 500, and a second tap does nothing.
		if (StoreHelper.totalUserCoins >= 1000 && GameConstants.isBookieOn == false) {
			GameConstants.isBookieOn = true;
			StoreHelper.totalUserCoins -= 1000;
			ScoreGeneratorScript.activeCheats ();
		}
	}
	
}

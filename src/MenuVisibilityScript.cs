using UnityEngine;
using UnityEngine.UI;
using System;

public class MenuVisibilityScript : MonoBehaviour
{
	public static MenuVisibilityScript instance;

	// The menu's screens, named as their ScreensEnum value where the flow has one; a screen's children named
	// "Tournament1".."Tournament4" are that tournament's panels, of which only the current tournament's is shown
	public GameObject[] screens;
	static readonly string[] tournaments = { "Tournament1", "Tournament2", "Tournament3", "Tournament4" };
	public TournamentScript tournamentScript;

	public GameObject feedbackBtn;
	public GameObject backBtn;
	public GameObject RandomOpponentButton;
	public GameObject teamSelectionContinueButton;
	public GameObject matchPlayBtn;
	public GameObject uipPopup;
	public GameObject unlockMatchPopupBackground;

	// The tournament match's result screen: won or lost, and the trophy when the final is won
	public GameObject WinScreen_tournament, LoseScreen_tournament, trophyPanel;
	// The Premier Knockout's pre-match line after a lost match
	public GameObject premierLoseText;

	// India-Pakistan: the caption and stars bars, each region's match list, the match details and the unlock popup
	public GameObject mainCaptionBar, starsCollectedBar;
	public GameObject indiaPakMatchSelectionScreen, indiaPakMatchDetailsScreen;
	public GameObject[] regionMatches;
	public GameObject unlockPopup, uipButton;
	public static int uipTextNum;
	static readonly string[] regionNames = { "INDIA", "PAKISTAN", "CANADA", "U.A.E", "THE REST OF THE WORLD", "THE WORLD CUP" };

	void Awake ()
	{
		instance = this;
	}

	// The menu runs on game time, however the match before it ended (a loss or a pause stops it)
	void Start ()
	{
		Time.timeScale = 1;
		if (GameConstants.isMatchForfeited) {
			GameConstants.isMatchForfeited = false;
			if (!GameConstants.isNormalMode && !GameConstants.isChallengeMode) {
				loadMenuScreen ();
				return;
			}
		}
		// Back from an India-Pakistan match or challenge: its list, with the result over it
		bool indiaPak = GameConstants.isNormalMode || GameConstants.isChallengeMode;
		if (indiaPak && (Challenge_pausescreen.back_from_challenge || GameConstants.currentScreen == ScreensEnum.WinLoseScreen)) {
			Challenge_pausescreen.back_from_challenge = false;
			if (GameConstants.currentScreen == ScreensEnum.WinLoseScreen) {
				Challenge_win_lose_screen.instance.ShowResult ();
			}
			GameConstants.currentAndPreviousScreen (GameConstants.isChallengeMode ? ScreensEnum.SelectChallengeScreen : ScreensEnum.IndiaPakMatchSelectionScreen, ScreensEnum.MatchScreen);
		} else if (GameConstants.isNetPractice && GameConstants.currentScreen == ScreensEnum.WinLoseScreen) {
			SuperScorer_team_selection._inst.ShowFinalScreen ();
		} else if (GameConstants.currentScreen == ScreensEnum.WinLoseScreen) {
			ShowResult ();
		}
		// A screen the menu has no object for (home from a match's pause screen, say): the modes
		if (Array.Find (screens, s => s.name == GameConstants.currentScreen.ToString ()) == null) {
			GameConstants.currentAndPreviousScreen (ScreensEnum.ModeSelectionScreen, GameConstants.currentScreen);
		}
		ShowScreen (GameConstants.currentScreen.ToString ());
	}

	// Home from Super Scorer (its final screen, or its pause screen as the match is left): the menu
	void Update ()
	{
		if (SettingsScript.FromtheNetPractice) {
			SettingsScript.FromtheNetPractice = false;
			SuperScorer_team_selection._inst.finalScreen.SetActive (false);
			modeSelectionVisibility (ScreensEnum.ModeSelectionScreen.ToString ());
		}
	}

	// After a tournament match: its result, and once the final is played the tournament is over (won, its trophy)
	void ShowResult ()
	{
		WinScreen_tournament.SetActive (GameConstants.isWin);
		LoseScreen_tournament.SetActive (!GameConstants.isWin);
		if (GameConstants.isTournamentOver) {
			GameConstants.isTournamentOver = false;
			string tournament = PlayerPrefs.GetString ("Tournament in Progress");
			PlayerPrefs.SetString ("Tournament in Progress", "None");
			if (GameConstants.isWin) {
				PlayerPrefs.SetInt (tournament + " Unlocked", 2);
				CareerScript.profileTrophiesWon++;
				trophyPanel.SetActive (true);
			}
		}
	}

	// The pre-match screen's play button: the match chosen, after the tutorial the first time (Tutorial.EndTutorial goes on to it)
	public void LoadMatchScreen ()
	{
		GameConstants.currentAndPreviousScreen (ScreensEnum.MatchScreen, GameConstants.currentScreen);
		Application.LoadLevel (GameConstants.TutorialSeen == 0 ? "TutorialScene" : "InGameScene");
	}

	// A screen by its object's name; those of the menu's flow are also its ScreensEnum value
	public void modeSelectionVisibility (string screen)
	{
		ScreensEnum current;
		if (Enum.TryParse (screen, out current)) {
			GameConstants.currentAndPreviousScreen (current, GameConstants.currentScreen);
		}
		ShowScreen (screen);
	}

	// The pre-match screen; coming from the tournaments (the discard popup's continue) it is rebuilt from the tournament in progress
	public void preMatchScreenVisiblity ()
	{
		GameConstants.isNormalMode = GameConstants.isChallengeMode = GameConstants.isNetPractice = false;
		if (GameConstants.currentScreen == ScreensEnum.ModeSelectionScreen) {
			loadMenuScreen ();
		} else {
			modeSelectionVisibility (ScreensEnum.PreMatchSelectionScreen.ToString ());
		}
	}

	// Back from a match to the tournament in progress: its pre-match screen, rebuilt from what was saved (once the
	// tournament is over, with none current, or the player is out of it, the tournaments)
	public void loadMenuScreen ()
	{
		GameConstants.currentTournament = PlayerPrefs.GetString ("Tournament in Progress");
		if (GameConstants.currentTournament == "None" || GameConstants.isKnockedOut) {
			modeSelectionVisibility (ScreensEnum.ModeSelectionScreen.ToString ());
			return;
		}
		GameConstants.isNormalMode = GameConstants.isChallengeMode = GameConstants.isNetPractice = false;
		// The Premier Knockout is sudden death: a lost match sent it back to its first match (MatchManager.Lose), so the
		// league's opponents start again from the first too
		if (MatchManager.premier_knockedOUT) {
			MatchManager.premier_knockedOUT = false;
			TournamentScript.currentTeam = 0;
		}
		premierLoseText.SetActive (MatchManager.premier_lose_text_show);
		MatchManager.premier_lose_text_show = false;
		modeSelectionVisibility (ScreensEnum.PreMatchSelectionScreen.ToString ());
		tournamentScript.loadExistingGame ();
	}

	public void SetCaptionText ()
	{
		string caption = "SELECT A LOCATION";
		if (GameConstants.currentScreen == ScreensEnum.IndiaPakMatchSelectionScreen) {
			caption = "SELECT A MATCH";
		} else if (GameConstants.currentScreen == ScreensEnum.IndiaPakMatchDetailsScreen) {
			caption = "MATCH DETAILS";
		}
		mainCaptionBar.GetComponentInChildren<Text> ().text = caption;
	}

	// The unlock popup: a region (1 to 6) by stars or by purchase, or a match of a region (7 to 12) by that region's stars
	public void SetPopupText (int num, int stars)
	{
		uipButton.SetActive (num <= 6);
		unlockPopup.GetComponentInChildren<Text> ().text = num <= 6
			? "Collect " + stars + " stars to unlock the matches in " + regionNames [num - 1] + ", or buy them"
			: "Collect " + stars + " stars in " + regionNames [num - 7] + " to unlock this match";
	}

	void ShowScreen (string screen)
	{
		if (screen == ScreensEnum.IndiaPakMatchSelectionScreen.ToString ()) {
			for (int i = 0; i < regionMatches.Length; i++) {
				regionMatches [i].SetActive (i == MatchLocation.selectedLocation - 1);
			}
		}
		bool regions = screen == ScreensEnum.IndiaPakLocationSelectionScreen.ToString () || screen == ScreensEnum.IndiaPakMatchSelectionScreen.ToString ();
		starsCollectedBar.SetActive (regions);
		starsCollectedBar.GetComponent<Text> ().text = New_Challenge_manager.indiaPakTotalStars + " STARS";
		mainCaptionBar.SetActive (regions || screen == ScreensEnum.IndiaPakMatchDetailsScreen.ToString ());
		foreach (GameObject s in screens) {
			s.SetActive (s.name == screen);
			for (int i = 0; i < s.transform.childCount; i++) {
				GameObject panel = s.transform.GetChild (i).gameObject;
				if (Array.IndexOf (tournaments, panel.name) >= 0) {
					panel.SetActive (panel.name == GameConstants.currentTournament);
				}
			}
		}
		if (mainCaptionBar.activeSelf) {
			SetCaptionText ();
		}
	}
}

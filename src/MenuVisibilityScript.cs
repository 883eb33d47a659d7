using UnityEngine;
using System;

public class MenuVisibilityScript : MonoBehaviour
{
	public static MenuVisibilityScript instance;

	// The menu's screens, each named as its ScreensEnum value; a screen's children named "Tournament1".."Tournament4"
	// are that tournament's panels, of which only the current tournament's is shown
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

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		if (GameConstants.isMatchForfeited && !GameConstants.isNormalMode && !GameConstants.isChallengeMode) {
			GameConstants.isMatchForfeited = false;
			loadMenuScreen ();
			return;
		}
		if (GameConstants.currentScreen == ScreensEnum.WinLoseScreen) {
			ShowResult ();
		}
		ShowScreen (GameConstants.currentScreen.ToString ());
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

	// The pre-match screen's play button
	public void LoadMatchScreen ()
	{
		GameConstants.currentAndPreviousScreen (ScreensEnum.MatchScreen, GameConstants.currentScreen);
		Application.LoadLevel ("InGameScene");
	}

	public void modeSelectionVisibility (string screen)
	{
		GameConstants.currentAndPreviousScreen ((ScreensEnum)Enum.Parse (typeof(ScreensEnum), screen), GameConstants.currentScreen);
		ShowScreen (screen);
	}

	// The pre-match screen; coming from the tournaments (the discard popup's continue) it is rebuilt from the tournament in progress
	public void preMatchScreenVisiblity ()
	{
		if (GameConstants.currentScreen == ScreensEnum.ModeSelectionScreen) {
			loadMenuScreen ();
		} else {
			modeSelectionVisibility (ScreensEnum.PreMatchSelectionScreen.ToString ());
		}
	}

	// Back from a match to the tournament in progress: its pre-match screen, rebuilt from what was saved (once the
	// tournament is over, the tournaments)
	public void loadMenuScreen ()
	{
		if (PlayerPrefs.GetString ("Tournament in Progress") == "None") {
			modeSelectionVisibility (ScreensEnum.ModeSelectionScreen.ToString ());
			return;
		}
		GameConstants.currentTournament = PlayerPrefs.GetString ("Tournament in Progress");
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

	void ShowScreen (string screen)
	{
		foreach (GameObject s in screens) {
			s.SetActive (s.name == screen);
			for (int i = 0; i < s.transform.childCount; i++) {
				GameObject panel = s.transform.GetChild (i).gameObject;
				if (Array.IndexOf (tournaments, panel.name) >= 0) {
					panel.SetActive (panel.name == GameConstants.currentTournament);
				}
			}
		}
	}
}

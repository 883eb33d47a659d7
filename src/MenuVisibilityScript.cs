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

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		ShowScreen (GameConstants.currentScreen.ToString ());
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

	// Back from a match to the tournament in progress: its pre-match screen, rebuilt from what was saved
	public void loadMenuScreen ()
	{
		GameConstants.currentTournament = PlayerPrefs.GetString ("Tournament in Progress");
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

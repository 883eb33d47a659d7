using UnityEngine;
using System;

public class MenuVisibilityScript : MonoBehaviour
{
	public static MenuVisibilityScript instance;

	// The menu's screens, each named as its ScreensEnum value
	public GameObject[] screens;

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

	public void preMatchScreenVisiblity ()
	{
		modeSelectionVisibility (ScreensEnum.PreMatchSelectionScreen.ToString ());
	}

	void ShowScreen (string screen)
	{
		foreach (GameObject s in screens) {
			s.SetActive (s.name == screen);
		}
	}
}

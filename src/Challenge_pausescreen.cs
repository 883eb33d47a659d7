/*
 * Pause buttons return to MenuScene, and only Challenge logs an event and raises the static
 * back_from_challenge flag.
 */
using UnityEngine;

public class Challenge_pausescreen : MonoBehaviour {
	public static bool back_from_challenge;

	public void Home(){
		Application.LoadLevel ("MenuScene");
	}

	public void Challenge(){
		FlurryHelper.LogEvent ("PS - Chapter Selection");
		Application.LoadLevel ("MenuScene");
		back_from_challenge = true;
	}
}

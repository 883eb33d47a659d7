using UnityEngine;
using UnityEngine.UI;

public class Challenge_win_lose_screen : MonoBehaviour {

	public static Challenge_win_lose_screen instance;

	// The last match's scores, for the result screen
	public static int opponentScore, myScore, opponentWickets, myWickets;

	// The result popup over the match or challenge list, and the list's buttons it hides while it is open
	public GameObject Back_button, new_challenge_win_lose_screen, _lower_panel_button;
	public Text resultText;

	void Awake () {
		instance = this;
	}

	public void ShowResult () {
		Back_button.SetActive (false);
		_lower_panel_button.SetActive (false);
		new_challenge_win_lose_screen.SetActive (true);
		resultText.text = GameConstants.isWin ? "YOU WON: " + myScore + "/" + myWickets + " chasing " + opponentScore : "YOU LOST";
		if (GameConstants.isWin && GameConstants.isNormalMode) {
			resultText.text += " - " + New_Challenge_manager.totalRegionwiseStarsEarned [TransitionEffect.currentLvlNum - 1] + " stars in the region";
		}
	}
}

/*
 * Each time it is enabled, sets this object's Text to a Tri Nations match-up line built from team
 * names saved in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchUpTextScript : MonoBehaviour {

	Text MatchText;

	public int matchNo ;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable(){


		#region Setting Match Opponents
		MatchText = gameObject.GetComponent<Text>();

		// Only Tri Nations with matchNo 1 to 4 changes the text; anything else leaves it as it
		// was.
		if (GameConstants.currentTournament == "Tri Nations") {
			if (matchNo == 1) {
				MatchText.text = PlayerPrefs.GetString ("PlayerTeam") + " vs " + PlayerPrefs.GetString ("TriNationsOpponent1");
			}
			if (matchNo == 2) {
				MatchText.text = PlayerPrefs.GetString ("PlayerTeam") + " vs " + PlayerPrefs.GetString ("TriNationsOpponent2");
			}
			if (matchNo == 3) {
				MatchText.text = PlayerPrefs.GetString ("PlayerTeam");
			}
			if (matchNo == 4) {
				MatchText.text = PlayerPrefs.GetString ("NextOpponent");
			}
		}
		#endregion
	}

}

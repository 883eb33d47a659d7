using UnityEngine;
using UnityEngine.UI;

// The old-footage look of the oldest historical matches: the match chosen in the menu gives its year, and a match
// that asks for the effect (MatchManager.showImageEffect) opens on it, paused until the player goes on.
public class ScreenFilter : MonoBehaviour {

	static string matchYear;

	public GameObject filterPanel;
	public Text yearText;

	public static void SetMatchYear (int region, int match) {
		string title = TransitionEffect._inst.matchDescriptionTitle.text.Trim ();
		matchYear = title.Substring (title.Length - 4);
	}

	void Start () {
		if (GameConstants.isNormalMode && MatchManager.showImageEffect) {
			yearText.text = matchYear;
			filterPanel.SetActive (true);
			MatchManager.instance.PauseGameScreenFilter ();
		}
	}

	public void CloseFilter () {
		filterPanel.SetActive (false);
		MatchManager.instance.ResumeGameScreenFilter ();
	}
}

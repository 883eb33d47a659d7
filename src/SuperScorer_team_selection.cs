using UnityEngine;
using UnityEngine.UI;

public class SuperScorer_team_selection : MonoBehaviour {

	public static SuperScorer_team_selection _inst;

	public GameObject panel_new;
	// Kept as the overs are, so that a replay from the rebuilt menu bats for the same country
	public int country_number { get { return PlayerPrefs.GetInt ("Country_of_super_overs"); } set { PlayerPrefs.SetInt ("Country_of_super_overs", value); } }

	// The Super Scorer screen's choices, and its final screen
	public Text oversText, countryText, bowlerText;
	public GameObject finalScreen;
	public Text finalRunsText, finalPointsText, highScoreText;

	static readonly string[] countries = { "INDIA", "SRI LANKA", "SOUTH AFRICA", "PAKISTAN", "WEST INDIES", "ENGLAND", "AUSTRALIA", "NEW ZEALAND", "BANGLADESH" };
	static readonly string[] bowlers = { "Fast", "Medium", "OffSpin", "LegSpin", "Swing" };
	static readonly string[] bowlerNames = { "Fast Bowler", "Medium Pacer", "Off Spinner", "Leg Spinner", "Swing Bowler" };

	void Awake () {
		_inst = this;
	}

	// The innings' overs: 3, 5 or 10
	public void SelectOvers (int overs) {
		PlayerPrefs.SetInt ("Overs_of_super_overs", overs);
		oversText.text = overs + " OVERS";
	}

	// The batting country, as the match's scoreboard names them (0 India to 8 Bangladesh)
	public void SelectCountry (int country) {
		country_number = country;
		countryText.text = countries [country];
	}

	// The bowler the whole innings faces (0 fast, 1 medium, 2 off spin, 3 leg spin, 4 swing)
	public void SelectBowler (int bowler) {
		GameConstants.CurrentBowler = bowlers [bowler];
		GameConstants.bowlerType = bowlerNames [bowler];
		bowlerText.text = bowlerNames [bowler];
	}

	// The play button: the match in Super Scorer mode, three overs of fast bowling unless chosen otherwise
	public void PlaySuperScorer () {
		if (PlayerPrefs.GetInt ("Overs_of_super_overs") == 0) {
			SelectOvers (3);
		}
		if (GameConstants.CurrentBowler == null) {
			SelectBowler (0);
		}
		GameConstants.isNetPractice = true;
		GameConstants.isNormalMode = GameConstants.isChallengeMode = false;
		MenuVisibilityScript.instance.LoadMatchScreen ();
	}

	public void SuperOver_finalScreen_Replay () {
		finalScreen.SetActive (false);
		PlaySuperScorer ();
	}

	// After the innings: its runs, the best points and whether they were beaten this time
	public void ShowFinalScreen () {
		finalScreen.SetActive (true);
		finalRunsText.text = "RUNS: " + MatchManager.netPracticeScore;
		finalPointsText.text = "BEST POINTS: " + PlayerPrefs.GetInt ("Highest_points");
		highScoreText.text = MatchManager.points_pos_neg ? "NEW HIGH SCORE" : "";
		MatchManager.points_pos_neg = false;
	}
}

/*
 * Runs a simulated batting innings for the player's team against a generated opponent total, and
 * keeps two views in step: the live two-batsman panel and the full scorecard rows. Start fills
 * both views from the saved team roster and sets the opponent's score and wickets once. Each
 * hitShot call then draws one ball's outcome and updates the totals and the striker's slot. It
 * swaps strike on odd runs and brings in the next roster player on a wicket. Win and Lose record
 * the result in GameConstants and load the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MatchManagerScript : MonoBehaviour {

	public Text scoreText;
	public Text wicketText;
	public Text playerTeamText;
	public Text opponentTeamText;
	public Text opponentScoreText;
	public Text opponentWicketText;
	public Text currentRunText;
	public Text player1NameText,player2NameText;
	public Text player1ScoreText,player2ScoreText;
	public GameObject player1StarObject,player2StarObject;

	/* scoreboard variables*/

	private bool isPlayer1Batting = true;
	/// <summary>
	/// Stats for the batsman now in each live slot; they are zeroed when that slot's batsman is
	/// out, so they never carry over from one batsman to the next.
	/// </summary>
	private int player1Runs,player2Runs;
	private int player1Balls,player2Balls;
	private int player1Fours,player2Fours;
	private int player1Sixes,player2Sixes;
	private int totalRuns,totalWickets;
	/// <summary>
	/// Scorecard row and roster index of the batsman in each slot; currentBatsman1 starts at 0 and
	/// currentBatsman2 at 1, the two openers.
	/// </summary>
	private int currentBatsman1 ,currentBatsman2 = 1;
	private Random random;

	public Text scorePlayer1TeamText;
	public Text[] scorePlayerNameText;
	public Text[] scoreRunsText,scoreStatusText,scoreBallsText,scoreFoursText,scoreSixesText;
	/// <summary>
	/// Weighted outcome table drawn from uniformly, where 5 marks a wicket: of 19 entries, a
	/// dismissal comes up 2 times, a six once and a dot ball 4 times.
	/// </summary>
	private int[] runs = {0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 3 ,3, 4, 4, 4, 5, 5, 6};
	private string[] players2 = new string[14];

	ScoreGeneratorScript scoreGenerate = new ScoreGeneratorScript();
	// Use this for initialization
	void Start () {

		playerTeamText.text = GameConstants.getAbbrevaitedTeams ();
		// The roster is the saved string array keyed by the team name plus "_Players"; entries 0
		// and 1 are the openers.
		player1NameText.text = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players") [0];
		player2NameText.text = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players") [1];

		scorePlayer1TeamText.text = PlayerPrefs.GetString ("PlayerTeam").ToUpper();
		scoreStatusText [currentBatsman1].text = "NOT OUT";
		scoreStatusText [currentBatsman2].text = "NOT OUT";
		scoreRunsText [currentBatsman1].text = "0";
		scoreRunsText [currentBatsman2].text = "0";
		scoreBallsText [currentBatsman1].text = "0";
		scoreBallsText [currentBatsman2].text = "0";

		player2StarObject.SetActive (false);

		// The opponent is picked by the tournament's current team index; Random.Range(1, 11) gives
		// 1 to 10 wickets because the upper int bound is exclusive.
		opponentTeamText.text = PlayerPrefsX.GetStringArray ("Current Tournament Teams") [TournamentScript.currentTeam];
		opponentScoreText.text = scoreGenerate.GenerateScore ().ToString();
		opponentWicketText.text = Random.Range (1, 11).ToString();

		setPlayers ();
	}

	public void hitShot () {

		// Draws one ball, with each of the 19 table entries equally likely.
		int index = Random.Range (0, runs.Length);
		if (runs [index] != 5) {
			totalRuns = totalRuns + runs [index];
			currentRunText.text = runs [index].ToString ();
			scoreText.text = totalRuns.ToString ();

			if (isPlayer1Batting) {
				player1Runs = player1Runs + runs [index]; 
				player1ScoreText.text = player1Runs.ToString ();
				scoreRunsText [currentBatsman1].text = player1Runs.ToString ();
				scoreStatusText [currentBatsman1].text = "NOT OUT";
				player1Balls++;
				scoreBallsText [currentBatsman1].text = player1Balls.ToString ();
				if (runs [index] == 4) {
					player1Fours++;
					scoreFoursText [currentBatsman1].text = player1Fours.ToString ();
				}
				if (runs [index] == 6) {
					player1Sixes++;
					scoreSixesText [currentBatsman1].text = player1Sixes.ToString ();
				}

			} else {
				player2Runs = player2Runs + runs [index]; 
				player2ScoreText.text = player2Runs.ToString ();
				scoreRunsText [currentBatsman2].text = player2Runs.ToString ();
				scoreStatusText [currentBatsman2].text = "NOT OUT";
				player2Balls++;
				scoreBallsText [currentBatsman2].text = player2Balls.ToString ();
				if (runs [index] == 4) {
					player2Fours++;
					scoreFoursText [currentBatsman2].text = player2Fours.ToString ();
				}
				if (runs [index] == 6) {
					player2Sixes++;
					scoreSixesText [currentBatsman2].text = player2Sixes.ToString ();
				}
			}

			// An odd run count puts the other batsman on strike, so the star markers and
			// isPlayer1Batting flip together; even runs and wickets leave strike unchanged.
			if (runs [index] == 1 || runs [index] == 3) {
				if (isPlayer1Batting) {
					player1StarObject.SetActive (false);
					player2StarObject.SetActive (true);
					isPlayer1Batting = false;
				} else {
					player1StarObject.SetActive (true);
					player2StarObject.SetActive (false);
					isPlayer1Batting = true;
				}
			}

		} else {
			// On a wicket the outgoing batsman's ball is still counted before his stats are reset,
			// and the new batsman takes over the striker's slot.
			totalWickets++;
			wicketText.text = totalWickets.ToString ();
			currentRunText.text = "OUT";

			//record the player's score for the current wicket.
			if (isPlayer1Batting) {

				player1NameText.text = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players") [totalWickets + 1];

				scoreRunsText [currentBatsman1].text = player1Runs.ToString ();
				scoreStatusText [currentBatsman1].text = "OUT";
				player1Balls++;
				scoreBallsText [currentBatsman1].text = player1Balls.ToString ();
				scoreFoursText [currentBatsman1].text = player1Fours.ToString ();
				scoreSixesText [currentBatsman1].text = player1Sixes.ToString ();
				player1Balls = 0;
				player1Runs = 0;
				player1Fours = 0;
				player1Sixes = 0;
				player1ScoreText.text = player1Runs.ToString ();
				//update the next player's name and status.
				currentBatsman1 = totalWickets + 1;
				scoreStatusText [currentBatsman1].text = "NOT OUT";
				scoreRunsText [currentBatsman1].text = "0";
				scoreBallsText [currentBatsman1].text = "0";


			} else {

				player2NameText.text = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players") [totalWickets + 1];

				scoreRunsText [currentBatsman2].text = player2Runs.ToString ();
				scoreStatusText [currentBatsman2].text = "OUT";
				player2Balls++;
				scoreBallsText [currentBatsman2].text = player2Balls.ToString ();
				scoreFoursText [currentBatsman2].text = player2Fours.ToString ();
				scoreSixesText [currentBatsman2].text = player2Sixes.ToString ();
				player2Balls = 0;
				player2Runs = 0;
				player2Fours = 0;
				player2Sixes = 0;
				player2ScoreText.text = player2Runs.ToString ();
				//update the next player's name and status.
				currentBatsman2 = totalWickets + 1;
				scoreStatusText [currentBatsman2].text = "NOT OUT";
				scoreRunsText [currentBatsman2].text = "0";
				scoreBallsText [currentBatsman2].text = "0";
			} 
		}
	}
		


	/// <summary>
	/// Copies the first 11 roster names into the scorecard name rows, so the roster must hold at
	/// least 11 entries.
	/// </summary>
	void setPlayers() {
		players2 = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_Players");
		for (int i = 0; i < 11; i++) {
			scorePlayerNameText [i].text = players2 [i];
		}
	}

	 public void Win() {

				// Marks WinLoseScreen as current with MatchScreen as previous, and records a win
				// before switching to MenuScene.
				GameConstants.currentAndPreviousScreen (ScreensEnum.WinLoseScreen, ScreensEnum.MatchScreen);
				GameConstants.isWin = true;
				Application.LoadLevel ("MenuScene");
	}

	public void Lose () {

		// Same steps as Win, but records a loss.
		GameConstants.currentAndPreviousScreen(ScreensEnum.WinLoseScreen,ScreensEnum.MatchScreen);
		GameConstants.isWin = false;
		Application.LoadLevel ("MenuScene");
	}


}

/*
 * Runs one batting innings of a cricket match in three set-ups: a scenario match, a challenge
 * match, or a net-practice super-over scored in points. Start reads the chosen scenario from
 * PlayerPrefs (runs, overs and wickets already on the board, the opponent's total and any boundary
 * goal) and fills the match HUD. During play, other components report each delivery through
 * SetScore, NoBall, wideRunUpdate, Out and updateOvers. Runs reach the score after a delay inside
 * the updateScoreText coroutine, which also rotates the strike and asks New_Challenge_manager
 * whether the match is won. Reaching ten overs or ten wickets goes through an optional revive
 * panel and then DelayLose. Per-delivery flags, batting hand and skill are public statics shared
 * with other components, and pause, forfeit, revive, Win and Lose control Time.timeScale, career
 * stats, coins and the return to the menu scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;
using Prime31;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Must sit on the same GameObject as New_Challenge_manager, because Start fetches that component
/// with GetComponent and the win and loss checks call into it.
/// </summary>
public class MatchManager : MonoBehaviour
{
	/// <summary>
	/// Cleared to false by setLeftRight and by the super-over batsman routine before their bowler
	/// refresh.
	/// </summary>
	public bool isFirstBall = true;

	public GameObject matchUI;

	public GameObject netPracticeUI;
	public GameObject netpractice_UI_Panel;

	public GameObject matchPauseScreen;

	public GameObject matchPauseForfeitBtn;

	public Text scoreText;
	public Text playerTeamText;

	public Text batsmanScoreText;

	/// <summary>
	/// Runs scored in this innings. In scenario and challenge modes it starts from the saved
	/// scenario value. Net practice does not load it, so there it starts from its serialized value.
	/// </summary>
	public int yourScore;
	public int tempscore;
	/// <summary>
	/// Runs of the latest shot, set by SetScore in the match modes.
	/// </summary>
	public int currentRun;
	/// <summary>
	/// Set by SetScore in the match modes and cleared after the single CheckMatchWon call at the
	/// end of updateScoreText, so each scoring shot is checked for a win once.
	/// </summary>
	public bool isShotHit;

	public Text currentRunText;
	public Text currentShotText;

	public Text opponentTeamText;
	public Text opponentScoreText;
	public Text opponentWicketText;

	/// <summary>
	/// Despite the names, these two ints mirror the running totals of the batsmen in slots 1 and 2.
	/// They are not UI text.
	/// </summary>
	public int player1ScoreText;
	public int player2ScoreText;

	public string player1NameText;
	public string player2NameText;

	/// <summary>
	/// Strike flag: true means the batsman at currentBatsman1 faces, false the one at
	/// currentBatsman2. Odd runs of 1 or 3 flip it in updateScoreText.
	/// </summary>
	private bool isPlayer1Batting = true;

	public Text currentBall;
	public Text currentOver;
	public Text reqdRate;

	/// <summary>
	/// Legal balls bowled in the current over, from 0 to 5. updateOvers rolls it back to 0 when it
	/// reaches 6.
	/// </summary>
	public int overBall;
	/// <summary>
	/// Completed overs. The match modes treat 10 as the end of the innings, and the super-over
	/// compares it with the stored over limit.
	/// </summary>
	public int yourOver;

	/// <summary>
	/// Runs still between this side and the opponent's total, refreshed in updateOvers. It is
	/// negative once the total has been passed.
	/// </summary>
	public int reqScore;
	/// <summary>
	/// The opponent's total that every CheckMatchWon call and the required-rate formula compare
	/// against.
	/// </summary>
	public int opponentScore;

	/// <summary>
	/// Boundary goals loaded from the scenario. The code treats a value below 100 as an active goal
	/// and exactly 100 as no goal, and both at 100 means a plain run chase.
	/// </summary>
	public int requiredFours, requiredSixes;

	public Text wicketText;
	/// <summary>
	/// Wickets down in this innings, including the ones already fallen in the loaded scenario. Ten
	/// ends the innings.
	/// </summary>
	public int yourWickets;

	/// <summary>
	/// Ten minus the wickets already down in the loaded scenario. For example, a scenario starting
	/// at 3 down gives 7.
	/// </summary>
	public int totalWicketsRemainingInMatch;

	// Challenge mode variables for save state
	private int totalWickets;

	private int totalBalls;
	private float reqdRateFloat;

	private ScoreGeneratorScript scoreGenerate = new ScoreGeneratorScript();

	/// <summary>
	/// Not read anywhere in this class.
	/// </summary>
	private int oppWicketConst = 10;

	/// <summary>
	/// Runs of the batsman in each slot. A dismissal resets the run, ball, four and six counters of
	/// that slot to 0.
	/// </summary>
	private int player1Runs = 0;
	private int player2Runs = 0;

	/// <summary>
	/// Legal deliveries faced by each slot, counted in updateOvers for whichever slot is on strike.
	/// </summary>
	private int player1Balls = 0;
	private int player2Balls = 0;

	/// <summary>
	/// Fours and sixes hit by each slot. These are public so other UI can read them.
	/// </summary>
	public int player1Fours = 0;
	public int player2Fours = 0;
	public int player1Sixes = 0;
	public int player2Sixes = 0;

	/// <summary>
	/// Indices into the team's "_PlayersTemp", "_BattingStyle" and "_SkillIndex" arrays. The
	/// openers are 0 and 1, and a dismissal puts totalWickets + 1 into the slot that was on strike.
	/// </summary>
	private int currentBatsman1 = 0;
	private int currentBatsman2 = 1;

	public Text scorePauseLine1Text;
	public Text scorePauseLine2Text;

	public Text scorePauseLine3Text;
	public Text scorePauseLine4Text;
	public Text scorePauseLine5Text;

	/// <summary>
	/// Shared per-delivery flags. Static fields outlive a scene reload, so Awake clears them for
	/// every new match.
	/// </summary>
	public static bool isWideBall;
	/// <summary>
	/// Raised by updateOvers after a no-ball and cleared at the start of its next call, so a free
	/// hit lasts exactly one delivery.
	/// </summary>
	public static bool isFreeHit;

	/// <summary>
	/// Skill value of the batsman currently on strike, chosen in setLeftRight from the stored skill
	/// index or a forced value after losses.
	/// </summary>
	public static int currentBatsmanSkill;
	public BatsmanSkills skills;

	/// <summary>
	/// Filled by setPlayers from the team's "_PlayersTemp" array.
	/// </summary>
	private string[] players2 = new string[14];
	private MenuVisibilityScript menuvisibilityscript;
	private TournamentScript tournamentscript;
	private New_Challenge_manager challengemanagerscript;

	/// <summary>
	/// Batting hand of the striker. It is set from the batting-style array in setLeftRight, at
	/// random in the super-over, and from the profile style in net practice.
	/// </summary>
	public static bool RightHanded;
	public static bool RightArmBowler;

	public MatchScript matchScript;
	public BowlerScript bowlerScript;

	public Text RunsPopup;
	public Text RunsShadow;

	/// <summary>
	/// Coins gained in the match just won, computed in Winning as the current coin total minus
	/// previousCoins.
	/// </summary>
	public static int coinsEarned;

	public int totalSixes;
	public int wicketsFallen;

	/// <summary>
	/// Coin total captured in Start. Every later change counts toward coinsEarned: +30 per six, -30
	/// per wicket and the +250 end bonus.
	/// </summary>
	public int previousCoins;

	/// <summary>
	/// Static counters of sixes, fours and remaining boundaries for the current innings. Start
	/// zeroes them because they survive scene reloads.
	/// </summary>
	public static int currentSixes, currentFours, boundaries;

	/// <summary>
	/// Set by the first Awake only. A later instance leaves an already assigned value unchanged.
	/// </summary>
	public static MatchManager instance;

	public Text playerRunsNetPracticeText;

	public GameObject pauseScreenNetPractice;

	public GameObject pauseScreenNPUI;
	public GameObject pauseScreenCHUI;

	public Text playerBowlerTypeText;

	/// <summary>
	/// Holds the net-practice innings score when Lose runs in net practice.
	/// </summary>
	public static int netPracticeScore;
	public Text netOverText;
	public Text SO_CountryName;
	public Text SO_Wickets;
	public Text SO_Points;
	public Text Best_Score;
	/// <summary>
	/// Super-over points: +15 for a six, +10 for a four, +5 for a three and -10 for a wicket. The
	/// total can go negative.
	/// </summary>
	public int Points_in_game;

	public Transform New_over_text;
	public Transform New_batsman_text;

	/// <summary>
	/// Power shots earned at the end of a super-over, chosen by points tier: under 25 gives 0, 25
	/// to 49 gives 1, 50 to 99 gives 2, 100 to 199 gives 4, 200 to 299 gives 8 and 300 or more
	/// gives 12.
	/// </summary>
	public int calculated_powerShots = 0;

	/// <summary>
	/// Set to true when a finished super-over beats an existing "Highest_points" record. It stays
	/// false when the record is saved for the first time.
	/// </summary>
	public static bool points_pos_neg = false;
	public GameObject pointsScreen;
	/// <summary>
	/// Power-shot total captured in Start. Analytics events report "PowerShots Used" as this value
	/// minus the current total.
	/// </summary>
	public static int powerShotwhenGameStarts;
	/// <summary>
	/// Loss-reason flags. Lose_all_out is raised when ten wickets fall with the target unreached,
	/// and lose_over_exhausted when ten overs run out.
	/// </summary>
	public static bool Lose_all_out = false;
	public static bool lose_over_exhausted =false;
	public static bool showImageEffect = false;


	//***********************************  Pause screen UI things *************************************
	public GameObject pausePanel;
	public GameObject forfeitMatchPopup;
	public GameObject storePanel;
	public GameObject earnPowershotPanel;
	public GameObject continueBar;
	public GameObject scoreObjects;
	public GameObject changeMatchLookPanel;
	public GameObject revivePanel;
	public GameObject objectiveBar;
	public Text objectiveBarText;

	/// <summary>
	/// Becomes true the first time the revive panel opens. Later all-out checks skip the panel, so
	/// a revive is offered once per innings.
	/// </summary>
	public bool revivePanelShown = false;
	/// <summary>
	/// Set by either revive button. StartTimeCircle checks it so it does not start a second loss
	/// after the player has chosen.
	/// </summary>
	private bool reviveButtonPressed = false;
	public GameObject iconicShotsDescriptionPanel;
	//********************************************************************************************

	private bool isBallHit = false;

	public RectTransform pauseScreenTextParent;

	/// <summary>
	/// Level and match of the last lost scenario match, written by DelayLose. Start replays them
	/// when New_Challenge_manager.normalMatchLost is set.
	/// </summary>
	public static int Retry_lvl_numb;
	public static int Retry_chlng_numb;

	/// <summary>
	/// Set to true in Start and ResumeGame and not read in this class.
	/// </summary>
	private bool _isflurrytriggered;

	[Header ("INDIA-PAKISTAN MATCH ACHIVEMENTS")]
	public static bool Power_cup_semi_lost;

	/// <summary>
	/// Raised by Lose when the knock-out tournament ("Tournament4") is lost, after its stored
	/// progress has been wiped.
	/// </summary>
	public static bool premier_knockedOUT;
	public static bool premier_lose_text_show;

	/// <summary>
	/// Losing focus pauses the match, unless it is already paused, so that PauseGame is not run
	/// twice.
	/// </summary>
	private void OnApplicationFocus(bool focusStatus)
	{
		if (!focusStatus && !GameConstants.isGamePaused)
		{
			PauseGame();
		}
	}

	/// <summary>
	/// Clears the shared per-delivery flags left over from a previous match, then registers this
	/// component as the static instance if none is set.
	/// </summary>
	private void Awake()
	{
		isFreeHit = false;
		isNoBall = false;
		isWideBall = false;

		if (instance == null)
		{
			instance = this;
		}
	}

	private void Start()
	{
		// Start logs the opening analytics events, restores time, resets the static counters and
		// bowler state, and then branches between the match modes and net practice.
		_isflurrytriggered = true;
		FlurryHelper.LogEvent("Start Screen");
		FlurryHelper.LogEvent("Start Screen  - Scenario Mode");

		if(GameConstants.soundStatus == 1)
		  SoundManager.PlayCrowd();

		// Static counters keep their values across scene loads, so they are zeroed here for the
		// new innings.
		currentSixes = 0;
		currentFours = 0;
		boundaries = 0;
		// Time.timeScale is global and survives a scene load. Pause, revive and DelayLose all set
		// it to 0, so it is restored here.
		Time.timeScale = 1f;


		// Asks AdMaker for an interstitial at match start.
		AdMaker.RequestInterstitialAd();

		// Cached once. The win checks in updateScoreText, updateOvers and wideRunUpdate, and the
		// loss in DelayLose, all go through this reference.
		challengemanagerscript = GetComponent<New_Challenge_manager>();

		// Resets the bowler's static ball and over counters. The run-rate formulas read
		// BowlerScript.currentBall.
		BowlerScript.currentBall = 0;
		BowlerScript.currentOver = 0;

		// Clears any power-shot state carried over from a previous match before the first ball.
		MatchScript._inst.ispowerShotActive = false;
		MatchScript.isPowerShot = false;
		// Captures the starting power-shot count for the usage analytics sent on win, loss and
		// super-over end.
		powerShotwhenGameStarts = StoreHelper.totalPowerShots;

		// Both sliding banners start hidden. Only the super-over routine shows New_batsman_text,
		// for 0.75 seconds.
		New_batsman_text.gameObject.SetActive(false);
		New_over_text.gameObject.SetActive(false); //Turn off the INNINGS - to - OVERS sliding banner

		Debug.Log("IS NET PRACTISE - " + GameConstants.isNetPractice);

		if (!GameConstants.isNetPractice)
		{
			// Counts matches in the two match modes only. Net practice takes the else branch and
			// does not increment it.
			GameConstants.matchCounter++;
			// Each of the four tournament keys logs the same analytics event. Any other value logs
			// nothing.
			if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
			   FlurryHelper.LogEvent("Start screen - Tournament Mode");
		    else
			  if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
				FlurryHelper.LogEvent("Start screen - Tournament Mode");
			else
			   if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
				FlurryHelper.LogEvent("Start screen - Tournament Mode");
			else
				if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
				FlurryHelper.LogEvent("Start screen - Tournament Mode");

			// BowlerScript.currentBall was reset to 0 just above, so the over label shows 0 until
			// a mode branch overwrites it with the saved over.
			currentOver.text = BowlerScript.currentBall.ToString();
		    // Default target from ScoreGeneratorScript. The scenario and challenge branches
		    // replace it with the stored opponent score.
		    opponentScore = ScoreGeneratorScript.opponentScore;
			opponentScoreText.text = opponentScore.ToString();

            if (GameConstants.isNormalMode)
			{
				// Level and match numbers pick the scenario. Both stay 0 if neither branch below
				// assigns them, and the level switch then matches no case.
				var lvlNum = 0;
				var matchNum = 0;

				// If user lost an match in normal mode, activate retry as last played match again
                if (New_Challenge_manager.normalMatchLost)
				{
					// Retry path: DelayLose stored the lost match's numbers, so the same scenario
					// is loaded again.
					lvlNum = Retry_lvl_numb;
					matchNum = Retry_chlng_numb;

					// Both result flags are cleared, so the next Start takes the normal path
					// unless a new loss sets the flag again.
					New_Challenge_manager.normalMatchLost = false;
					New_Challenge_manager.normalMatchWon = false;
				}
				else if(!New_Challenge_manager.normalMatchLost)
				{
					// Normal path: the level and match come from TransitionEffect.
					lvlNum = TransitionEffect.currentLvlNum;
					matchNum = TransitionEffect.currentMatchNum;

					New_Challenge_manager.normalMatchWon = false;
					New_Challenge_manager.normalMatchLost = false;
				}

				Debug.Log("IS NORMAL MODE " + GameConstants.isNormalMode + " " + lvlNum + " " + matchNum);

				FlurryHelper.LogEvent("Start Screen - Chal");

			    // Each level keeps six PlayerPrefsX int arrays ("challenge_level_N_score",
			    // "_over", "_wicket", "_oppscore", "_fours" and "_sixes"), and match M reads index
			    // M - 1 of each. For example, level 2 match 5 reads element 4. The cases cover
			    // matches 1 to 16 for level 1, 1 to 21 for level 2, 1 to 16 for level 3, 1 to 23
			    // for level 4, 1 to 18 for level 5 and 1 to 6 for level 6. Any other pair leaves
			    // these fields at their previous values.
			    switch (lvlNum)
				{
					case 1:
						switch(matchNum)
						{
							case 1:
								// Each assignment loads the whole stored array and keeps one
								// element. An array with fewer elements than the match number
								// throws IndexOutOfRangeException and stops the rest of Start.
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[0];
								Debug.Log("fours " + requiredFours);
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[0];
								Debug.Log("sixes " + requiredSixes);

								Debug.Log("YOUR SCORE - " + yourScore);
								Debug.Log("YOUR OVER - " + yourOver);
								Debug.Log("YOUR WICKETS - " + yourWickets);
								Debug.Log("OPPONENT SCORE - " + opponentScore);
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[5];
								break;
							case 7:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[6];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[6];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[6];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[6];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[6];
								break;
							case 8:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[7];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[7];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[7];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[7];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[7];
								break;
							case 9:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[8];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[8];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[8];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[8];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[8];
								break;
							case 10:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[9];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[9];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[9];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[9];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[9];
								break;
							case 11:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[10];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[10];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[10];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[10];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[10];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[10];
								break;
							case 12:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[11];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[11];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[11];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[11];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[11];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[11];
								break;
							case 13:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[12];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[12];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[12];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[12];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[12];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[12];
								break;
							case 14:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[13];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[13];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[13];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[13];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[13];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[13];
								break;
							case 15:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[14];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[14];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[14];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[14];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[14];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[14];
								break;
							case 16:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_1_score")[15];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_1_over")[15];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[15];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[15];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_1_fours")[15];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_1_sixes")[15];
								break;
						}
						break;

					case 2:
						switch (matchNum)
						{
							case 1:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[0];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[0];
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[5];
								break;
							case 7:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[6];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[6];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[6];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[6];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[6];
								break;
							case 8:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[7];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[7];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[7];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[7];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[7];
								break;
							case 9:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[8];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[8];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[8];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[8];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[8];
								break;
							case 10:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[9];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[9];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[9];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[9];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[9];
								break;
							case 11:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[10];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[10];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[10];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[10];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[10];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[10];
								break;
							case 12:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[11];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[11];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[11];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[11];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[11];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[11];
								break;
							case 13:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[12];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[12];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[12];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[12];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[12];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[12];
								break;
							case 14:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[13];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[13];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[13];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[13];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[13];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[13];
								break;
							case 15:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[14];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[14];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[14];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[14];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[14];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[14];
								break;
							case 16:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[15];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[15];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[15];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[15];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[15];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[15];
								break;
							case 17:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[16];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[16];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[16];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[16];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[16];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[16];
								break;
							case 18:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[17];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[17];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[17];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[17];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[17];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[17];
								break;
							case 19:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[18];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[18];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[18];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[18];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[18];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[18];
								break;
							case 20:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[19];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[19];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[19];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[19];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[19];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[19];
								break;
							case 21:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_2_score")[20];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_2_over")[20];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[20];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[20];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_2_fours")[20];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_2_sixes")[20];
								break;
						}
						break;

					case 3:
						switch (matchNum)
						{
							case 1:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[0];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[0];
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[5];
								break;
							case 7:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[6];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[6];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[6];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[6];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[6];
								break;
							case 8:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[7];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[7];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[7];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[7];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[7];
								break;
							case 9:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[8];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[8];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[8];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[8];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[8];
								break;
							case 10:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[9];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[9];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[9];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[9];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[9];
								break;
							case 11:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[10];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[10];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[10];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[10];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[10];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[10];
								break;
							case 12:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[11];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[11];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[11];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[11];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[11];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[11];
								break;
							case 13:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[12];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[12];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[12];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[12];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[12];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[12];
								break;
							case 14:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[13];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[13];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[13];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[13];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[13];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[13];
								break;
							case 15:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[14];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[14];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[14];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[14];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[14];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[14];
								break;
							case 16:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_3_score")[15];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_3_over")[15];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[15];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[15];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_3_fours")[15];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_3_sixes")[15];
								break;
						}
						break;

					case 4:
						switch (matchNum)
						{
							case 1:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[0];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[0];
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[5];
								break;
							case 7:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[6];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[6];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[6];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[6];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[6];
								break;
							case 8:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[7];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[7];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[7];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[7];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[7];
								break;
							case 9:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[8];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[8];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[8];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[8];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[8];
								break;
							case 10:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[9];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[9];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[9];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[9];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[9];
								break;
							case 11:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[10];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[10];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[10];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[10];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[10];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[10];
								break;
							case 12:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[11];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[11];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[11];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[11];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[11];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[11];
								break;
							case 13:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[12];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[12];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[12];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[12];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[12];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[12];
								break;
							case 14:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[13];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[13];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[13];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[13];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[13];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[13];
								break;
							case 15:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[14];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[14];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[14];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[14];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[14];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[14];
								break;
							case 16:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[15];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[15];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[15];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[15];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[15];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[15];
								break;
							case 17:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[16];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[16];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[16];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[16];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[16];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[16];
								break;
							case 18:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[17];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[17];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[17];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[17];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[17];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[17];
								break;
							case 19:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[18];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[18];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[18];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[18];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[18];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[18];
								break;
							case 20:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[19];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[19];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[19];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[19];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[19];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[19];
								break;
							case 21:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[20];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[20];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[20];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[20];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[20];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[20];
								break;
							case 22:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[21];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[21];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[21];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[21];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[21];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[21];
								break;
							case 23:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_4_score")[22];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_4_over")[22];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[22];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[22];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_4_fours")[22];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_4_sixes")[22];
								break;
						}
						break;

					case 5:
						switch (matchNum)
						{
							case 1:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[0];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[0];
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[5];
								break;
							case 7:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[6];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[6];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[6];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[6];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[6];
								break;
							case 8:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[7];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[7];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[7];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[7];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[7];
								break;
							case 9:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[8];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[8];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[8];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[8];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[8];
								break;
							case 10:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[9];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[9];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[9];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[9];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[9];
								break;
							case 11:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[10];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[10];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[10];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[10];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[10];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[10];
								break;
							case 12:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[11];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[11];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[11];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[11];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[11];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[11];
								break;
							case 13:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[12];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[12];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[12];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[12];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[12];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[12];
								break;
							case 14:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[13];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[13];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[13];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[13];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[13];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[13];
								break;
							case 15:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[14];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[14];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[14];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[14];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[14];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[14];
								break;
							case 16:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[15];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[15];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[15];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[15];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[15];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[15];
								break;
							case 17:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[16];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[16];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[16];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[16];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[16];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[16];
								break;
							case 18:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_5_score")[17];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_5_over")[17];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[17];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[17];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_5_fours")[17];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_5_sixes")[17];
								break;
						}
						break;

					case 6:
						switch (matchNum)
						{
							case 1:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[0];//Your score
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[0];//Your over
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[0];//Your wickets
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[0];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[0];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[0];
								break;
							case 2:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[1];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[1];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[1];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[1];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[1];
								break;
							case 3:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[2];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[2];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[2];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[2];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[2];
								break;
							case 4:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[3];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[3];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[3];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[3];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[3];
								break;
							case 5:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[4];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[4];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[4];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[4];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[4];
								break;
							case 6:
								yourScore = PlayerPrefsX.GetIntArray("challenge_level_6_score")[5];
								yourOver = PlayerPrefsX.GetIntArray("challenge_level_6_over")[5];
								yourWickets = PlayerPrefsX.GetIntArray("challenge_level_6_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_6_oppscore")[5];
								requiredFours = PlayerPrefsX.GetIntArray("challenge_level_6_fours")[5];
								requiredSixes = PlayerPrefsX.GetIntArray("challenge_level_6_sixes")[5];
								break;
						}
						break;
				}

				// Any country other than "India" is treated as Pakistan. The "PlayerTeam"
				// preference written here is the prefix of every team array key, so it must be set
				// before SaveProfile and setLeftRight run.
				if (GameConstants.CountrySelected == "India")
				{
					playerTeamText.text = "IND";
				 	opponentTeamText.text= "PAK";
					GameConstants.MyCountryID=0;
				    GameConstants.OppCountryID = 4;
					PlayerPrefs.SetString("PlayerTeam", "India");


				}
				else
				{
					playerTeamText.text= "PAK";
					opponentTeamText.text = "IND";
					GameConstants.MyCountryID=4;
					GameConstants.OppCountryID =0;
					PlayerPrefs.SetString("PlayerTeam","Pakistan");
				}

				// Example: a scenario that starts 4 wickets down leaves 6.
				totalWicketsRemainingInMatch = 10 - yourWickets;

				// Copies the team's temporary roster arrays into the permanent keys, using the
				// "PlayerTeam" value just written.
				SaveProfile();

				// Moves the bowler's static over counter to the saved over, so both scripts start
				// from the same point of the innings.
				BowlerScript.currentOver = yourOver;
				currentOver.text = yourOver.ToString();
				opponentScoreText.text = opponentScore.ToString();
				// Seeds the dismissal counter with the wickets already down. Out() picks the next
				// batsman at index totalWickets + 1, so 3 wickets down means the next batsman
				// comes from index 5.
				totalWickets = yourWickets;
			}
			else if (GameConstants.isChallengeMode)
			{
				// Challenge data is keyed "ChallengeLevel{level}{Field}" and indexed by match
				// number minus one. For example, level 3 match 2 reads element 1 of
				// "ChallengeLevel3Score".
				yourScore = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Score")[TransitionEffect.currentChallengeMatchNum - 1];//Your score
				yourOver = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Over")[TransitionEffect.currentChallengeMatchNum - 1]; //Your over
				yourWickets = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Wicket")[TransitionEffect.currentChallengeMatchNum - 1]; //Your wickets
				opponentScore = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "OppScore")[TransitionEffect.currentChallengeMatchNum - 1];
				requiredFours = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Fours")[TransitionEffect.currentChallengeMatchNum - 1];
				requiredSixes = PlayerPrefsX.GetIntArray("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Sixes")[TransitionEffect.currentChallengeMatchNum - 1];

				print("fours " + requiredFours);
				print("sixes " + requiredSixes);

				// With both goals below 100, the objective becomes a combined boundary count equal
				// to requiredFours, and the six count is not added. Otherwise only the single
				// active goal is shown. With both at 100 or more, the bar is not turned on here.
				if (requiredFours < 100 && requiredSixes < 100)
				{
					boundaries = requiredFours;
					objectiveBar.SetActive(true);
					objectiveBarText.text = "Boundaries Required: " +boundaries;
				}
				else
				{
					if (requiredFours < 100)
					{
						objectiveBar.SetActive(true);
						objectiveBarText.text = "Required 4s: " + requiredFours;
					}
					else if(requiredSixes < 100)
					{
						objectiveBar.SetActive(true);
						objectiveBarText.text = "Required 6s: " + requiredSixes;
					}
				}

				// The opponent name comes from a stored string array at the same match index.
				// GameConstants.currentOpponent is assigned before getAbbrevaitedOppTeams and
				// setOpponentColor are called.
				if (GameConstants.CountrySelected == "India")
				{
					playerTeamText.text = "IND";
					var opponents = PlayerPrefsX.GetStringArray("ChallengeLevel" +
							TransitionEffect.currentChallengeLvlNum + "Opponent");

					var oppTeam = opponents[TransitionEffect.currentChallengeMatchNum - 1];

					PlayerPrefs.SetString("PlayerTeam", "India");

					GameConstants.currentOpponent = oppTeam;
					opponentTeamText.text = GameConstants.getAbbrevaitedOppTeams();

					GameConstants.MyCountryID=0;
					GameConstants.setOpponentColor(oppTeam);
				}
				else
				{
					playerTeamText.text = "PAK";

					var opponents = PlayerPrefsX.GetStringArray("ChallengeLevel" +
					                                            TransitionEffect.currentChallengeLvlNum + "Opponent");
					var oppTeam = opponents[TransitionEffect.currentChallengeMatchNum - 1];

					print("Opponent team - " + oppTeam);

					PlayerPrefs.SetString("PlayerTeam", "Pakistan");

					GameConstants.currentOpponent = oppTeam;
					opponentTeamText.text = GameConstants.getAbbrevaitedOppTeams();

					GameConstants.MyCountryID=4;
					GameConstants.setOpponentColor(oppTeam);

				}

				// Same roster preparation as the scenario branch, using the same remaining-wicket
				// arithmetic.
				totalWicketsRemainingInMatch = 10 - yourWickets;

				SaveProfile();

				BowlerScript.currentOver = yourOver;
				currentOver.text = yourOver.ToString();
				opponentScoreText.text = opponentScore.ToString();
				totalWickets = yourWickets;

            }

			// Coin snapshot for coinsEarned, taken after any loading above and before the first
			// ball.
			previousCoins = StoreHelper.totalUserCoins;
			// Match modes hide both net-practice UIs and show the scoreboard UI.
			netPracticeUI.SetActive(false);

			netpractice_UI_Panel.SetActive(false);

		    matchUI.SetActive(true);

			// Sets up the opener at index 0 (batting hand, skill, bowler and batting side),
			// reading arrays that SaveProfile just filled.
			setLeftRight(0);

			// Counts gameplays in the match modes.
			GameConstants.gameplaysBeforePrizeSignin++;
			scoreText.text = yourScore.ToString();
			wicketText.text = yourWickets.ToString();

			//Battling teams score
			float t1Run = opponentScore - yourScore;
			// Balls left in a 10-over innings: (9 - yourOver) * 6 + (6 - overBall), which equals
			// (10 - yourOver) * 6 - overBall. For example, a target of 150, a score of 90 and 5.2
			// overs give a gap of 60 over 28 balls, so 360 / 28 = 12.857.
			float balls = (9 - yourOver) * 6 + (6 - overBall);
			float reqRuns = (t1Run * 6) / balls;
			// Rounds to two decimals: 12.857 becomes 1285.7, which rounds to 1286, giving 12.86.
			reqRuns = Mathf.Round(reqRuns * 100) / 100;

			// A target already passed gives a negative rate, which is shown as 0.
			if (reqRuns < 0)
			{
				reqRuns = 0;
			}

			// Runs per ball bowled times six, where balls bowled are yourOver * 6 plus
			// BowlerScript.currentBall. The float factors make the division floating-point. For
			// example, 90 runs after 32 balls gives 16.875.
			float runRate = yourScore / (yourOver * 6f + BowlerScript.currentBall) * 6f;

			// A fresh innings divides 0 by 0, giving NaN. That case and division by zero both fall
			// back to 0.
			if (runRate == Mathf.Infinity || float.IsNaN(runRate))
			{
				runRate = 0;
			}

			batsmanScoreText.text = "R.R : " + runRate.ToString("F2");

			reqdRate.text = reqRuns.ToString();
			// The integer Range excludes its upper bound, so this shows a random number from 1 to
			// 10.
			opponentWicketText.text = UnityEngine.Random.Range(1, 11).ToString();

			// Fills the pause-screen summary now, so it is correct before the first ball.
			updatePauseScreenScore();

			//for net game mode power settings 
			GameConstants.isBookieOn = false;
			// Turns off the net-practice power settings for the match modes.
			GameConstants.isBowlingCoachOn = false;
			GameConstants.isBattingCoachOn = false;
			GameConstants.BookieCount = 0;

		}
		else
		{
			// Net-practice super-over set-up: the profile batting hand, the super-over UI, the
			// best score and the country label.
			FlurryHelper.LogEvent("Start Screen - SS");
			//Get playerBattingStyle and set its boolean
			if (PlayerPrefs.GetString("Player Batting Style") == "Right")
			{
				// Only the exact profile value "Right" makes the batsman right-handed. Any other
				// value, including a missing one, gives left-handed.
				RightHanded = true;
			}
			else
			{
				RightHanded = false;
			}

			netPracticeUI.SetActive(true);

			netpractice_UI_Panel.SetActive(true);

			matchUI.SetActive(false);

			playerRunsNetPracticeText.text = "0";

			// Without a stored "Highest_points" key, the best-score label keeps whatever text it
			// already has.
			if(PlayerPrefs.HasKey("Highest_points"))
			{
				Best_Score.text = PlayerPrefs.GetInt("Highest_points").ToString();
			}

			// Shows the bowler type chosen before the match.
			playerBowlerTypeText.text = GameConstants.bowlerType;
			netOverText.text = "0";
            
			// Maps the selected team number to a three-letter label. Numbers outside 0 to 8 leave
			// the label unchanged.
			switch(SuperScorer_team_selection._inst.country_number)
			{
                case 0:
					SO_CountryName.text = "IND";
					break;
				case 1:
					SO_CountryName.text = "SL";
					break;
				case 2:
					SO_CountryName.text = "SA";
					break;
				case 3:
					SO_CountryName.text = "PAK";
					break;
			    case 4:
				    SO_CountryName.text = "WI";
					break;
			    case 5:
				    SO_CountryName.text = "ENG";
					break;
			    case 6:
				    SO_CountryName.text = "AUS";
					break;
		        case 7:
					SO_CountryName.text = "NZ";
					break;
		        case 8:
					SO_CountryName.text = "BAN";
					break;
			}

		}
	}

	/// <summary>
	/// Promotes the roster being edited ("&lt;Team&gt;_PlayersTemp", "_PlayerTypeTemp",
	/// "_BattingStyleTemp" and "_SkillIndexTemp") to the keys without the Temp suffix, where
	/// setLeftRight later reads the batting style and skill. The team prefix comes from the
	/// "PlayerTeam" preference, which must already be set.
	/// </summary>
	private void SaveProfile()
	{
		var playersTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp");
		PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players", playersTemp);

		var playerTypeTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerTypeTemp");
		PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType", playerTypeTemp);

		var battingStyleTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyleTemp");
		PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle", battingStyleTemp);

		var skillIndexTemp = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndexTemp");
		PlayerPrefsX.SetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex", skillIndexTemp);
	}

	/// <summary>
	/// Rebuilds the pause-screen summary lines from the current score, overs, wickets and goals. It
	/// runs after every scoring update, every delivery and every wicket, and when pausing.
	/// </summary>
	private void updatePauseScreenScore()
	{
		// For example, this reads "India - 90/3  IN  5.2 OVERS ". The over part uses overBall, not
		// the bowler's ball counter.
		scorePauseLine1Text.text = PlayerPrefs.GetString("PlayerTeam") + " - " +
								   yourScore.ToString() + "/" + yourWickets + "  IN  " +
								   yourOver.ToString() + "." + overBall.ToString() + " OVERS ";
		if (GameConstants.isNormalMode)
		{
			// The gap plus one is the number of runs needed to pass the opponent's total. For
			// example, 90 against 150 gives 61. A score already past the total is clamped to 0.
			var runs = (opponentScore - yourScore) + 1;

		    if (runs < 0)
				runs = 0;

			// Plain run chase: both goals are 100, so the line states the runs behind and the
			// wickets left.
			if (requiredFours == 100 && requiredSixes == 100)
			{
				scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " trail by " +
							runs + " runs with " + (10 - yourWickets) + " wickets remaining";
			}
			else if (requiredFours < 100 && requiredSixes == 100)
			{
				// The remaining count picks the plural. Needing 3 with 1 hit shows "2 more fours",
				// and 1 left shows "1 more four".
				if (requiredFours - currentFours > 1)
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need  "
					                           + (requiredFours - currentFours) + " more fours to win the match";
				else
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need "
					                           + (requiredFours - currentFours) + " more four to win the match";
			}
			else if (requiredSixes < 100 && requiredFours == 100)
			{
				// Sixes-only goal, with the same singular and plural choice as fours.
				if(requiredSixes - currentSixes > 1)
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need  " +
					                           (requiredSixes - currentSixes) + " more sixes to win the match";
				else
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need " 
					                           + (requiredSixes - currentSixes) + " more six to win the match";
			}
			else if (requiredFours < 100 && requiredSixes < 100)
			{

				// Combined goal: the remaining count is requiredSixes minus all fours and sixes
				// hit so far. For example, requiredSixes of 5 with 2 fours and 1 six leaves 2.
				if (requiredSixes - (currentFours + currentSixes) > 1)
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need  "
					                           + (requiredSixes - (currentFours + currentSixes)) +
					                           " more boundaries to win the match";
				else
					scorePauseLine2Text.text = PlayerPrefs.GetString("PlayerTeam") + " need  "
					                           + (requiredSixes - (currentFours + currentSixes)) +
					                           " more boundary to win the match";
			}
		}
		else if (GameConstants.isChallengeMode)
		{
			// Challenge mode fills up to four more lines. The listed level and match pairs
			// (including every match of level 4) always show runs, overs and wickets remaining.
			// Other matches show lines chosen by their boundary goals.
			var currentLvlNum = TransitionEffect.currentChallengeLvlNum;
			var currentMatchNum = TransitionEffect.currentChallengeMatchNum;

			var runsRquired = (opponentScore - yourScore) + 1;

			if (runsRquired < 0)
			    runsRquired = 0;

			// Pairs listed here show the full runs, overs and wickets block whatever their
			// boundary goal.
			if (currentLvlNum == 1 && currentMatchNum == 2
			    || (currentLvlNum == 1 && currentMatchNum == 6)
			    || (currentLvlNum == 1 && currentMatchNum == 8)
			    || (currentLvlNum == 1 && currentMatchNum == 9)
			    || (currentLvlNum == 1 && currentMatchNum == 10)
			    || (currentLvlNum == 2 && currentMatchNum == 4)
			    || (currentLvlNum == 2 && currentMatchNum == 5)
			    || (currentLvlNum == 2 && currentMatchNum == 8)
			    || (currentLvlNum == 3 && currentMatchNum == 1)
			    || (currentLvlNum == 3 && currentMatchNum == 2)
			    || (currentLvlNum == 3 && currentMatchNum == 5)
			    || (currentLvlNum == 3 && currentMatchNum == 6)
			    || (currentLvlNum == 3 && currentMatchNum == 7)
			    || (currentLvlNum == 3 && currentMatchNum == 8)
			    || (currentLvlNum == 3 && currentMatchNum == 9)
			    || (currentLvlNum == 3 && currentMatchNum == 10)
			    || currentLvlNum == 4
			    || (currentLvlNum == 5 && currentMatchNum == 2)
			    || (currentLvlNum == 5 && currentMatchNum == 3)
			    || (currentLvlNum == 5 && currentMatchNum == 4)
			    || (currentLvlNum == 5 && currentMatchNum == 5)
			    || (currentLvlNum == 5 && currentMatchNum == 7)
			    || (currentLvlNum == 5 && currentMatchNum == 8)
			    || (currentLvlNum == 5 && currentMatchNum == 10))
			{
				// Uses the same gap-plus-one runs figure as scenario mode.
				scorePauseLine2Text.text = "Runs Remaining - " + runsRquired;
				// Counts whole overs only. At 5.2 overs this shows 5 remaining.
				scorePauseLine3Text.text = "Overs Remaining - " + (10 - yourOver);
				scorePauseLine4Text.text = "Wickets Remaining - " + (10 - yourWickets);

				// A fifth line with the sixes left is added only when the pair also matches one of
				// these two checks and the count is not negative.
				if ((currentLvlNum == 3 && currentMatchNum == 4)
				    || (currentLvlNum == 3 && currentMatchNum == 8))
				if(requiredSixes - currentSixes >= 0)
					scorePauseLine5Text.text = "6's Remaining - " + (requiredSixes - currentSixes);
			}
			else if (requiredFours == 100 && requiredSixes == 100)
			{
				// Pure run chase: runs and overs only.
				scorePauseLine2Text.text = "Runs Remaining - " + runsRquired;
				scorePauseLine3Text.text = "Overs Remaining - " + (10 - yourOver);
			}
			else if (requiredFours < 100 && requiredSixes < 100)
			{
				// Combined goal: boundaries is the running counter that SetScore decrements on
				// every four or six.
				scorePauseLine2Text.text = "Runs Remaining - " + runsRquired;
				scorePauseLine3Text.text = "Overs Remaining - " + (10 - yourOver);
				// Once the counter goes negative the line is no longer rewritten and keeps its
				// last value.
				if(boundaries >= 0)
					scorePauseLine4Text.text = "Boundaries Remaining - " + (boundaries);
			}
			else if (requiredFours < 100 && requiredSixes == 100)
			{
				// Fours-only goal. The count stops updating below zero.
				scorePauseLine2Text.text = "Runs Remaining - " + runsRquired;
				scorePauseLine3Text.text = "Overs Remaining - " + (10 - yourOver);
				// Same guard: the line is left unchanged once more fours than required have been
				// hit.
				if(requiredFours - currentFours >= 0)
					scorePauseLine4Text.text = "4's Remaining - " + (requiredFours - currentFours);
			}
			else if (requiredFours == 100 && requiredSixes < 100)
			{
				scorePauseLine2Text.text = "Runs Remaining - " + runsRquired;
				scorePauseLine3Text.text = "Overs Remaining - " + (10 - yourOver);
				if(requiredSixes - currentSixes >= 0)
					scorePauseLine4Text.text = "6's Remaining - " + (requiredSixes - currentSixes);
			}
		}

		// Change pause screen text location
		if (scorePauseLine3Text.text.Length == 0 && scorePauseLine4Text.text.Length == 0
		    && scorePauseLine5Text.text.Length == 0)
		{
			pauseScreenTextParent.anchoredPosition = new Vector2(0, -65);
		}
		else if (scorePauseLine4Text.text.Length == 0 && scorePauseLine5Text.text.Length == 0)
		{
			// Logs the anchor position before it changes.
			Debug.Log("PAUSE TEXT - " + pauseScreenTextParent.anchoredPosition);
			pauseScreenTextParent.anchoredPosition = new Vector2(0, -38);
		}
		else if (scorePauseLine5Text.text.Length == 0)
		{
			pauseScreenTextParent.anchoredPosition = new Vector2(0, -26);
		}
	}

	/// <summary>
	/// Re-reads both batsmen's names from the team's "_PlayersTemp" array and keeps each surname.
	/// It then re-applies hand, skill and side for whichever slot is on strike, so those follow
	/// every strike change and dismissal.
	/// </summary>
	private void updateBastmanScore()
	{
		// The array is loaded again for each slot. An index at or past the roster length throws.
		player1NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") +
			                                              "_PlayersTemp")[currentBatsman1];
		player2NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + 
			                                              "_PlayersTemp")[currentBatsman2];

		// Trimming first keeps a trailing space from producing an empty last token. Split always
		// returns at least one element, so "A B Smith" becomes "Smith" and a single word stays as
		// it is.
		player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();
		player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();

		// Only the striker's settings are applied. The non-striker's hand and skill are ignored
		// until they face.
		if (isPlayer1Batting)
		{
			setLeftRight(currentBatsman1);
		}
		else
		{
			setLeftRight(currentBatsman2);
		}
	}

	/// <summary>
	/// Configures the batsman at batting-order index num: reads their batting style, picks their
	/// skill, sets RightHanded and refreshes the bowler and the batting side.
	/// </summary>
	private void setLeftRight(int num)
	{
		// Read from the permanent "_BattingStyle" array that SaveProfile fills in Start.
		var battingStyle = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") +
			                                               "_BattingStyle")[num];

		// After one recorded loss, the top five of the order (indices 0 to 4) get skill 5 and the
		// rest keep their stored skill.
		if (GameConstants.loseCount == 1)
		{
			if (num <= 4)
			{
				// Forced skill value for the early batsmen after one loss.
				currentBatsmanSkill = 5;
			}
			else
			{
				// From index 5 on, the stored skill index applies even after one loss.
				currentBatsmanSkill = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex")[num];
			}
		}
		else if (GameConstants.loseCount >= 2)
		{
			// After two or more losses in a row, every batsman gets skill 5. Winning resets
			// loseCount to 0.
			currentBatsmanSkill = 5;
		}
		else
		{
			// With no recent losses, the stored per-player skill is used.
			currentBatsmanSkill = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex")[num];
		}

		// Set batting style for batsman whoever comes next
		if (battingStyle == "Right")
		{
			// Only the exact value "Right" means right-handed. Anything else gives left-handed.
			RightHanded = true;
		}
		else
		{
			RightHanded = false;
		}

		// The flag is cleared just before it is tested, so the bowler selection and display below
		// run on every call.
		isFirstBall = false;
		if (!isFirstBall)
		{
			//To set wtchAnimationArray - required in the ED Script
			matchScript.SelectCorrectBowler();

			// Shows the bowler matching the selection made just above.
			bowlerScript.ShowCorrectBowler ();

		}

		// Runs after RightHanded has been set above.
		matchScript.SelectBatsmanSide(); //Choose correct batting side
	}



	/// <summary>
	/// Super-over replacement for setLeftRight. After a 1.3-second wait it picks a random hand,
	/// refreshes the bowler, shows the new-batsman banner for 0.75 seconds and then sets the
	/// batting side. The waits use scaled time, so they stall while Time.timeScale is 0.
	/// </summary>
	private IEnumerator New_setLeftRight_SuperOver() //Only for SuperOver - for hands
	{
		// Both waits are scaled, so a pause during this routine delays the new batsman.
		yield return new WaitForSeconds(1.3f);

		// Range(0, 2) returns 0 or 1, giving an even chance of each hand.
		int choose_batting_style = UnityEngine.Random.Range(0, 2);

		if (choose_batting_style == 0)
		{
			RightHanded = true;
		}
		else
		{
			RightHanded = false;
		}

		// As in setLeftRight, the flag is cleared before the test, so the bowler refresh always
		// runs.
		isFirstBall = false;
		if (!isFirstBall)
		{
			//To set wtchAnimationArray - required in the ED Script
			matchScript.SelectCorrectBowler();

			bowlerScript.ShowCorrectBowler();

		}

		// New batsman sliding banner
		New_batsman_text.gameObject.SetActive(true);
		// The banner stays visible for 0.75 scaled seconds.
		yield return new WaitForSeconds(0.75f);
		New_batsman_text.gameObject.SetActive(false);

		// The batting side is set only after the banner has been hidden.
		matchScript.SelectBatsmanSide(); //Choose correct batting side
	}

	/// <summary>
	/// Entry point for a scored shot. Boundary counters, the objective bar, the leaderboard and
	/// achievements update at once, while the run total, strike change and win check happen later
	/// inside updateScoreText.
	/// </summary>
	public void SetScore(int runs)
	{
		Debug.Log("SET SCORE METHOD");
		// Marks that this delivery was hit. updateOvers clears it on the next legal ball.
		isBallHit = true;

		// A six adds to the career count, which is reported as the new total to the six-hitter
		// leaderboard. The result callback is ignored.
		if (runs == 6)
		{
			CareerScript.profileSixesHit++;
			Social.ReportScore(CareerScript.profileSixesHit, "SIX_HITTER_LEADERBOARD_ID", success =>{ });

			// Innings counters used by the objective bar and the pause screen.
			currentSixes++;
			// Each four or six lowers the shared boundary goal. Outside a combined challenge goal
			// the counter starts at 0 and simply goes negative.
			boundaries--;

			// The bar is updated only when Start activated it for a challenge goal.
			if (objectiveBar.activeSelf)
			{
				
				// Combined goal: shows the remaining boundaries. For example, a goal of 3 after a
				// four and a six shows 1. It stops updating below 0.
				if (requiredSixes < 100 && requiredFours < 100)
				{
					// A negative count leaves the text as it was.
					if(boundaries >= 0)
						objectiveBarText.text = "Boundaries Required: " + boundaries;
				}
				else if (requiredSixes < 100 && requiredSixes - currentSixes >= 0)
				{
					// A sixes-only goal counts down until it reaches "Required 6s: 0" and then
					// stops changing.
					Debug.Log("Req 6: " + requiredSixes + " curr 6:" + currentSixes);
					objectiveBarText.text = "Required 6s: " + (requiredSixes - currentSixes);
				}
			}
		}

		// Mirrors the six handling for fours. A four adds nothing to any career or leaderboard
		// total.
		if (runs == 4)
		{
			currentFours++;
			boundaries--;

			if (objectiveBar.activeSelf)
			{
				Debug.Log("SCORE 1");
				// Combined goal: the same shared counter, decremented for fours as well.
				if (requiredSixes < 100 && requiredFours < 100)
				{
					if (boundaries >= 0)
					{
						objectiveBarText.text = "Boundaries Required: " + boundaries;
					    Debug.Log("SCORE 3");
					}
				}
				else if (requiredFours < 100 && requiredFours - currentFours >= 0)
				{
					// A fours-only goal counts down to "Required 4s: 0".
					objectiveBarText.text = "Required 4s: " + (requiredFours - currentFours);
					Debug.Log("SCORE 4");
				}
			}
		}

		// Increment leaderboard highest score
		LeaderboardScript.topScorer += runs;

		// Increment user runs for achievement
		AchievementsScript.IncrementAchievementRuns(runs);

		// Only the two match modes arm the end-of-shot win check. Net practice never sets
		// isShotHit.
		if (GameConstants.isNormalMode || GameConstants.isChallengeMode || GameConstants.isNormalMode)
		{
			isShotHit = true;
			currentRun = runs; // Stores the current run scored in Update method
		}

		// The coroutine applies the runs after 1.5 seconds. When runs is non-zero it waits a
		// further 1.35 seconds for the popup before rotating the strike and checking for a win,
		// about 2.85 seconds in total.
		StartCoroutine(updateScoreText(runs));
	}

	/// <summary>
	/// Deferred part of a scored shot. It spends any active power shot, adds the runs, shows the
	/// popup, credits the striker, swaps strike on odd runs, refreshes the labels and then runs the
	/// win check.
	/// </summary>
	IEnumerator updateScoreText(int runs)
	{
		// Scaled wait, so a pause holds back the run total.
		yield return new WaitForSeconds(1.5f);

		// Consumes an active power shot once its shot has been scored. The counter UI is
		// refreshed, and the indicator of the current mode is hidden.
		if (MatchScript.isPowerShot)
		{
			// Refreshes the power-shot display with the current stored total.
			PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
			MatchScript.isPowerShot = false;

			if (!GameConstants.isNetPractice)
			{
				matchScript.sptPowerShotActive.gameObject.SetActive(false);
			}
			else
			{
				matchScript.sptPowerShotActive2.gameObject.SetActive(false);
			}
		}

		// Match modes: score, coins, popup, per-batsman stats, strike and run rate.
		if (!GameConstants.isNetPractice)
		{
			// Shows the runs of this shot immediately, before the popup delay.
			currentRunText.text = runs.ToString();

			// The total changes only here, 1.5 seconds after SetScore, so the pause screen and win
			// check see the new total only from this point.
			yourScore += runs;

			if (runs == 6)
			{
				// Every six earns 30 coins in the match modes. Out subtracts 30 per wicket.
				StoreHelper.totalUserCoins += 30;
			}

			scoreText.text = yourScore.ToString();

			// Dot balls show no popup and skip the extra 1.35-second wait.
			if (runs != 0)
			{
				// "1 Run" is singular. Every other non-zero value uses "Runs".
				if (runs == 1)
				{
					RunsPopup.text = runs + " Run";
					RunsShadow.text = runs + " Run";

					RunsPopup.gameObject.SetActive(true);

					RunsPopup.GetComponent<Animation>().Play();

					// Holds the popup for 1.35 scaled seconds before hiding it.
					yield return new WaitForSeconds(1.35f);

					RunsPopup.gameObject.SetActive(false);
				}
				else
				{
					RunsPopup.text = runs + " Runs";
					RunsShadow.text = runs + " Runs";
					

					RunsPopup.gameObject.SetActive(true);

					RunsPopup.GetComponent<Animation>().Play();

					yield return new WaitForSeconds(1.35f);

					RunsPopup.gameObject.SetActive(false);
				}
			}

			// Credits the runs to whichever slot was on strike when the shot was played.
			if (isPlayer1Batting)
			{
				player1Runs = player1Runs + runs;
				player1ScoreText = player1Runs;

                // The career best is raised only when the striker's full roster name equals the
                // profile name and their innings total is above the stored best.
                if ((PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") +
			                                                          "_PlayersTemp")[currentBatsman1]) && player1Runs >
					                                                                       CareerScript.profileHighestScore)
				{
					CareerScript.profileHighestScore = player1Runs; 
				}

				if (runs == 4)
				{
					player1Fours++;
				}

				if (runs == 6)
				{
					player1Sixes++;
				}


			}
			else
			{
				player2Runs = player2Runs + runs;
				player2ScoreText = player2Runs;

				if ((PlayerPrefs.GetString("Player Profile Name") == PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") +
			                                                          "_PlayersTemp")[currentBatsman2]) && player2Runs >
					                                                                           CareerScript.profileHighestScore)
				{
					CareerScript.profileHighestScore = player2Runs;
				}


				if (runs == 4)
				{
					player2Fours++;
				}

				if (runs == 6)
				{
					player2Sixes++;
				}
			}

			// Only 1 or 3 runs swap the strike. Even runs keep the same striker.
			if (runs == 1 || runs == 3)
			{
				if (isPlayer1Batting)
				{
					isPlayer1Batting = false;
				}
				else
				{
					isPlayer1Batting = true;
				}
			}

			// Re-applies hand and skill for the striker, who may have just changed.
			updateBastmanScore();
			updatePauseScreenScore();

			// Run-rate display. The negative-over branch divides runs by the bowler's ball counter
			// without the times-six factor.
			if (yourOver < 0)
			{
				// Division by a zero ball count gives infinity here, which is shown as 0.
				float ownRunrate = (float)yourScore / (float)BowlerScript.currentBall;
				if (ownRunrate == Mathf.Infinity)
				{
					ownRunrate = 0;
				}

				batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
			}
			else
			{
				// Same formula as Start: 90 runs after 32 balls shows "R.R : 16.88". NaN from 0 /
				// 0 is shown as 0.
				float ownRunrate = yourScore / (yourOver * 6f + BowlerScript.currentBall) * 6f;
				if (ownRunrate == Mathf.Infinity || float.IsNaN(ownRunrate))
				{
					ownRunrate = 0;
				}

				batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
			}
		}
		else
		{
			// Net practice: the score drives the super-over points and the popup instead of coins
			// and strike.
			yourScore += runs;

			//Achievements
			if (yourScore > 100 && !AchievementsScript.isSuperCentury)
			{
				// The achievement triggers the first time the total exceeds 100, so 101 or more.
				// The flag stops it from being logged again.
				AchievementsScript.isSuperCentury = true;
				EndScreenScript._inst.LogAchivements();
			}

			//pointssystem
			if (runs == 6)
			{
				// Points per shot are 6 for 15, 4 for 10 and 3 for 5. Ones and twos add nothing.
				// For example, two sixes and a four give 40 points.
				Points_in_game = Points_in_game + 15;
				SO_Points.text = Points_in_game.ToString();
			}
			else if (runs == 4)
			{
				Points_in_game = Points_in_game + 10;
				SO_Points.text = Points_in_game.ToString();
			}
			else if (runs == 3)
			{
				Points_in_game = Points_in_game + 5;
				SO_Points.text = Points_in_game.ToString();
			}

			// Updates the practice run label.
			playerRunsNetPracticeText.text = yourScore.ToString();

			if (runs != 0)
			{
				if (runs == 1)
				{
					RunsPopup.text = runs + " Run";
					RunsShadow.text = runs + " Run";

					RunsPopup.gameObject.SetActive(true);

					RunsPopup.GetComponent<Animation>().Play();

					yield return new WaitForSeconds(1.35f);

					RunsPopup.gameObject.SetActive(false);
				}
				else
				{
					RunsPopup.text = runs + " Runs";
					RunsShadow.text = runs + " Runs";

					RunsPopup.gameObject.SetActive(true);

					RunsPopup.GetComponent<Animation>().Play();

					yield return new WaitForSeconds(1.35f);

					RunsPopup.gameObject.SetActive(false);
				}
			}
		}

		// Win check for the match modes after a scoring shot, using the updated total. isShotHit
		// is cleared so the same shot cannot trigger a second check.
		if (GameConstants.isNormalMode || GameConstants.isChallengeMode)
		{
			if (isShotHit)
			{
				// The manager decides from runs, overs, wickets and the opponent total whether the
				// match is won.
				challengemanagerscript.CheckMatchWon(yourScore, yourOver, yourWickets, opponentScore);
				isShotHit = false;
			}
		}
	}

	/// <summary>
	/// Shows "Out" on the shared popup for 1.25 scaled seconds. After 0.25 seconds it resets the
	/// umpire animator parameter "UmpireAction" to 0 if it holds 6.
	/// </summary>
	private IEnumerator PlayOutPopUp() //SHOW OUT ON THE SCOREBOARD
	{
		RunsPopup.text = "Out";
		RunsShadow.text = "Out";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();

		// The umpire parameter check runs after 0.25 seconds, and the popup closes 1 second later.
		yield return new WaitForSeconds(0.25f);

		if (skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger("UmpireAction", 0);
		}

		yield return new WaitForSeconds(1f);

		RunsPopup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Same timing and umpire reset as the out popup, with "No Ball" text.
	/// </summary>
	private IEnumerator PlayNoPopup()
	{
		RunsPopup.text = "No Ball";
		RunsShadow.text = "No Ball";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();

		yield return new WaitForSeconds(0.25f);

		if (skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger("UmpireAction", 0);
		}

		yield return new WaitForSeconds(1f);

		RunsPopup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows "Free Hit" without hiding it. The popup stays until the next popup reuses RunsPopup.
	/// </summary>
	public void PlayFreeHitPopup()
	{
		RunsPopup.text = "Free Hit";
		RunsShadow.text = "Free Hit";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();
	}

	/// <summary>
	/// Shows "Not Out" for 1.25 scaled seconds and does not touch the umpire animator.
	/// </summary>
	public IEnumerator PlayNotOutPopup()
	{
		RunsPopup.text = "Not Out";
		RunsShadow.text = "Not Out";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();

		yield return new WaitForSeconds(1.25f);

		RunsPopup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Wide popup with the same 0.25-second and 1-second timing and umpire reset as PlayOutPopUp.
	/// </summary>
	private IEnumerator PlayWidePopup()
	{
		RunsPopup.text = "Wide";
		RunsShadow.text = "Wide";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();

		yield return new WaitForSeconds(0.25f);

		if (skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger("UmpireAction", 0);
		}

		yield return new WaitForSeconds(1f);

		RunsPopup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Per-delivery bookkeeping. A legal ball advances the ball and over count and checks whether
	/// overs or wickets have run out. A no-ball adds one run and grants a free hit, and a wide only
	/// clears its flags because wideRunUpdate adds its run. Afterwards the required rate and the
	/// pause text are refreshed.
	/// </summary>
	public void updateOvers()
	{
		// Check if mode is normal or challenge mode
		if (!GameConstants.isNetPractice)
		{
			// Runs for both the scenario and the challenge mode.
			Debug.Log("IS CHALLENGE MODE");

			// The free hit from a previous no-ball is spent on this delivery. Only the no-ball
			// branch below raises it again.
			isFreeHit = false;

			// A legal delivery: neither a wide nor a no-ball is pending.
			if (!isWideBall && !isNoBall)
			{
				Debug.Log("IS NEITHER WIDE NOR NO");

				// Resets the hit marker that SetScore raised for the previous ball.
				isBallHit = false;
				// Incremening the ball counter
				if (isPlayer1Batting)
				{
					// The striker's slot is charged with the ball faced.
					player1Balls++;
				}
				else
				{
					player2Balls++;
				}

				// Legal balls advance the over. For example, 4.5 followed by a legal ball becomes
				// 5.0.
				overBall++;

				if (overBall == 6)
				{
					// The sixth legal ball completes the over.
					yourOver++;

					overBall = 0;
				}

				Debug.Log("OVER " + yourOver);

				// Ten completed overs (60 legal balls) end the innings as a loss by overs,
				// whatever the wicket count.
				if (yourOver >= 10)
				{
					Debug.Log("OVERS MORE THAN 10");

					// Records the loss reason for career stats and the end screen.
					if (GameConstants.isNormalMode || GameConstants.isChallengeMode)
					{
						CareerScript.LoseOverExhausted++;
						lose_over_exhausted = true;
						Lose_all_out = false;
					}

					// Starts the delayed loss sequence.
					StartCoroutine(DelayLose());
				}

				// An all-out innings first offers the revive panel, if allowed, before the loss.
				if (yourWickets >= 10)
				{
					Debug.Log("Dev  - Unity ads showtime " + Advertisement.isInitialized + " " +
					          Advertisement.IsReady("indiaVsPakistanAndroidVideoReward"));

					// The revive panel appears only if it has not yet been shown this innings and
					// the rewarded-video placement is initialized and ready. Otherwise the loss
					// proceeds.
					if (!revivePanelShown &&
					    Advertisement.IsReady("indiaVsPakistanAndroidVideoReward") &&
					    Advertisement.isInitialized)
					{
						StartCoroutine(ToggleRevivePanel(true));
					}
					else
					{
						StartCoroutine(DelayLose());
					}
				}

				// For example, this shows "5.2".
				currentOver.text = yourOver.ToString() + "." + overBall;

				// Run-rate refresh after a legal ball, using the same branches as updateScoreText.
				if (yourOver < 0)
				{
					float ownRunrate = (float)yourScore / (float)BowlerScript.currentBall;
					if (ownRunrate == Mathf.Infinity)
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
				else
				{
					// Runs per ball times six. A NaN result is not reset in this branch.
					float ownRunrate = yourScore / (yourOver * 6f + BowlerScript.currentBall) * 6f;
					if (ownRunrate == Mathf.Infinity)
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
			}
			else if (isNoBall && !isWideBall)
			{

				// A no-ball adds one run at once, and the delivery does not count toward the over.
				currentRunText.text = "1";
				yourScore += 1;
				tempscore = yourScore;
				scoreText.text = yourScore.ToString();

				// That extra run alone can win the match, so the win check runs right away.
				challengemanagerscript.CheckMatchWon(yourScore, yourOver, yourWickets, opponentScore);

				isNoBall = false;

				// Raised after isFreeHit was cleared above, so the free hit applies to the next
				// delivery only.
				isFreeHit = true;

				if (yourOver < 0)
				{
					float ownRunrate = (float)yourScore / (float)BowlerScript.currentBall;
					if (ownRunrate == Mathf.Infinity)
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
				else
				{
					float ownRunrate = yourScore / (yourOver * 6f + BowlerScript.currentBall) * 6f;
					if (ownRunrate == Mathf.Infinity)
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
			}
			else if (isWideBall && !isNoBall)
			{
				// A wide: only the flags are cleared here, because wideRunUpdate adds its run.
				Debug.Log("INSIDE WIDE");
				// Clears the stump collision's wide marker together with the local flag, so the
				// next ball starts with neither set.
				BallStumpCollision.isWideGiven = false;
				isWideBall = false;

				if (yourOver < 0)
				{
					float ownRunrate = (float)yourScore / (float)BowlerScript.currentBall;
					if (ownRunrate == Mathf.Infinity)
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
				else
				{
					float ownRunrate = yourScore / (yourOver * 6f + BowlerScript.currentBall) * 6f;
					if (ownRunrate == Mathf.Infinity || float.IsNaN(ownRunrate))
					{
						ownRunrate = 0;
					}

					batsmanScoreText.text = "R.R : " + ownRunrate.ToString("F2");
				}
			}

			// Runs still separating the two totals. This is negative once the target has been
			// passed.
			reqScore = (opponentScore - yourScore);

			//Battling teams score
			float t1Run = opponentScore - yourScore;
			// Same required-rate arithmetic as in Start, now using the updated score and balls.
			float balls = (9 - yourOver) * 6 + (6 - overBall);
			float reqRuns = (t1Run * 6) / balls;
			// Rounded to two decimals, with negative values shown as 0 below.
			reqRuns = Mathf.Round(reqRuns * 100) / 100;

			if (reqRuns < 0)
			{
				reqRuns = 0;
			}

			reqdRate.text = reqRuns.ToString();
		}
		else if (GameConstants.isNetPractice)
		{
			// Super-over branch: legal balls advance the over until the stored over limit, where
			// the innings ends and points turn into power shots.
			isFreeHit = false;

			if (!isWideBall && !isNoBall)
			{
				// The super-over has no wicket or over check here beyond the stored limit below.
				overBall++;
				if (overBall == 6)
				{
					yourOver++;
					overBall = 0;

					// Changes the boards at the end of each over.
					SpriteAnimation._inst.Change_the_boards();
				}

				// The over limit chosen for this super-over. Reaching it ends the innings.
				int overs = PlayerPrefs.GetInt("Overs_of_super_overs");
				// Compares completed overs with the limit, so the check passes on the sixth ball
				// of the last over.
				if (overs.Equals(yourOver))
				{
					// Power shots earned from the points of the innings
					if (Points_in_game < 25)
						calculated_powerShots = 0;
					else if (Points_in_game >= 25 && Points_in_game < 50)
						calculated_powerShots = 1;
					else if (Points_in_game >= 50 && Points_in_game < 100)
						calculated_powerShots = 2;
					else if (Points_in_game >= 100 && Points_in_game < 200)
						calculated_powerShots = 4;
					else if (Points_in_game >= 200 && Points_in_game < 300)
						calculated_powerShots = 8;
					else if (Points_in_game >= 300)
						calculated_powerShots = 12;

					// More than five earned power shots (the 8 or 12 tiers) unlock the achievement
					// the first time.
					if (calculated_powerShots > 5 && !AchievementsScript.isPowerShotMan)
					{
						AchievementsScript.isPowerShotMan = true; 
						EndScreenScript._inst.LogAchivements();
					}

					// Captured before the award, so the analytics below can separate shots used
					// during play from shots just earned. For example, a start of 10, a current
					// total of 7 and a tier of 4 give "used" 3 and "earned" 4.
					int beforePowerShots = StoreHelper.totalPowerShots;

					//-------------------Save the powershots----------------------
					switch (calculated_powerShots)
					{
						// The tier value is added to the stored total, and the display is
						// refreshed in every case, including 0.
						case 0:
							StoreHelper.totalPowerShots = StoreHelper.totalPowerShots;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
						case 1:
							StoreHelper.totalPowerShots += 1;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
						case 2:
							StoreHelper.totalPowerShots += 2;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
						case 4:
							StoreHelper.totalPowerShots += 4;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
						case 8:
							StoreHelper.totalPowerShots += 8;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
						case 12:
							StoreHelper.totalPowerShots += 12;
							PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
							break;
					}

					//---------------------------------------------------------------------------
					if (overs == 3)
					{
						// The end-of-innings analytics event is sent only for the 3-, 5- and
						// 10-over formats.
						FlurryHelper.LogEvent("SS - 3 Overs - Match End", new[]
						{
							"PowerShots Used", (powerShotwhenGameStarts - beforePowerShots).ToString(),
							"Power Shots earned", (StoreHelper.totalPowerShots - beforePowerShots).ToString()
						});
					}
					else if (overs == 5)
					{
						FlurryHelper.LogEvent("SS - 5 Overs - Match End", new[]
						{
							"PowerShots Used", (powerShotwhenGameStarts - beforePowerShots).ToString(), "Power Shots earned",
							(StoreHelper.totalPowerShots - beforePowerShots).ToString()
						});
					}
					else if (overs == 10)
					{
						FlurryHelper.LogEvent("SS - 10 Overs - Match End", new[]
						{
							"PowerShots Used", (powerShotwhenGameStarts - beforePowerShots).ToString(), "Power Shots earned",
							(StoreHelper.totalPowerShots - beforePowerShots).ToString()
						});
					}

					//************Achievemnets Logic********************

					if(PlayerPrefs.HasKey("Highest_points")) //If High Score Key Present
					{
						// An existing best is replaced only by a strictly higher points total,
						// which also writes the per-format record and reports it to that format's
						// leaderboard.
						int highest_score = PlayerPrefs.GetInt("Highest_points");

						// Ties and lower totals leave every record and leaderboard unchanged.
						if (Points_in_game > highest_score)
						{
							// Tells later screens that a new best was set.
							points_pos_neg = true;
							PlayerPrefs.SetInt("Highest_points", Points_in_game);
							PlayerPrefs.Save();

							if (overs == 3)
							{
								PlayerPrefs.SetInt("SuperOver3", Points_in_game);
								PlayerPrefs.Save();

								Social.ReportScore(Points_in_game, "SUPER_OVER_3_LEADERBOARD_ID", success =>{ });

							}

							if (overs == 5)
							{
								PlayerPrefs.SetInt("SuperOver5", Points_in_game);
								PlayerPrefs.Save();

								Social.ReportScore(Points_in_game, "SUPER_OVER_5_LEADERBOARD_ID", success => { });
							}

							if (overs == 10)
							{
								PlayerPrefs.SetInt("SuperOver10", Points_in_game);
								PlayerPrefs.Save();

								Social.ReportScore(Points_in_game, "SUPER_OVER_10_LEADERBOARD_ID", success => { });
							}
						}
					}
					else //If High Score is not present
					{
						// The first completed super-over always sets the record, even with zero or
						// negative points.
						PlayerPrefs.SetInt("Highest_points", Points_in_game);
						PlayerPrefs.Save();

						if (overs == 3)
						{
							PlayerPrefs.SetInt("SuperOver3", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_3_LEADERBOARD_ID", success => { });
						}

						if (overs == 5)
						{
							PlayerPrefs.SetInt("SuperOver5", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_5_LEADERBOARD_ID", success => { });
						}

						if (overs == 10)
						{
							PlayerPrefs.SetInt("SuperOver10", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_10_LEADERBOARD_ID", success => { });
						}
					}

					// The super-over ends through the same delayed loss path as a lost match.
					StartCoroutine(DelayLose());
				}

			}
			else if (isNoBall && !isWideBall)
			{
				// A no-ball in practice adds one run but no points.
				currentRunText.text = "1";
				yourScore += 1;
				playerRunsNetPracticeText.text = yourScore.ToString();
				isNoBall = false;
				isFreeHit = true;
			}
			else if (isWideBall && !isNoBall)
			{
				// Clears both wide flags without adding a run.
				BallStumpCollision.isWideGiven = false;
				isWideBall = false;
			}

			// Practice over label, for example "2.3".
			netOverText.text = yourOver.ToString() + "." + overBall;
		}

		// Both modes refresh the pause summary after every delivery.
		updatePauseScreenScore();
	}

	/// <summary>
	/// Applies the one-run penalty of a wide: adds the run, checks for a win, updates both the
	/// match and the practice labels, then plays the umpire signal and popup.
	/// </summary>
	public IEnumerator wideRunUpdate()
	{
		// A zero-second wait before the run is added.
		yield return new WaitForSeconds(0f); 
		currentRunText.text = "1";
		yourScore += 1;
		// The win check runs before the score label is updated, with the new total already in
		// yourScore.
		challengemanagerscript.CheckMatchWon(yourScore, yourOver, yourWickets, opponentScore);
		tempscore = yourScore;
		scoreText.text = yourScore.ToString();

		playerRunsNetPracticeText.text = yourScore.ToString();

		// The umpire animation and the "Wide" popup play only after the run has been applied.
		StartCoroutine(UmpireWide());


	}

	/// <summary>
	/// Handles a dismissal. In the match modes it charges coins, counts the wicket, brings in the
	/// next batsman on the striker's slot and checks for the end of the innings. In a super-over it
	/// deducts points and either ends the innings at ten wickets or sends in a new random-handed
	/// batsman.
	/// </summary>
	public void Out() { 


		// The "Out" popup plays in both modes.
		StartCoroutine(PlayOutPopUp());

		if(!GameConstants.isNetPractice)
		{
			// Each wicket costs 30 coins, which balances the 30 earned per six.
			StoreHelper.totalUserCoins -= 30;

			// The wicket count shown on the scoreboard.
			yourWickets = yourWickets + 1;
			wicketText.text = yourWickets.ToString();

			// When the challenge level and match numbers are 3 and 4, the first wicket already
			// starts the loss.
			if (TransitionEffect.currentChallengeLvlNum == 3 && TransitionEffect.currentChallengeMatchNum == 4)
			{
				StartCoroutine(DelayLose());
			}

			// Kept equal to yourWickets (both were seeded in Start) and used to pick the next
			// batsman.
			totalWickets++;
			wicketText.text = yourWickets.ToString();
			currentRunText.text = "OUT";

			// The striker is the one dismissed, so their slot takes the next batsman, who keeps
			// the strike.
			if (isPlayer1Batting)
			{
				// Next batsman at index totalWickets + 1. The first wicket of a fresh innings
				// brings index 2 after openers 0 and 1. Reaching the end of the roster throws.
				player1NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[totalWickets + 1];
				player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();

				// All stats of the slot start again for the new batsman.
				player1Balls++;
				player1Balls = 0;
				player1Runs = 0;
				player1Fours = 0;
				player1Sixes = 0;
				player1ScoreText = player1Runs;

				// Later calls to updateBastmanScore read this slot's name, hand and skill from
				// this index.
				currentBatsman1 = (totalWickets + 1);

				// Applies the new batsman's hand, skill and side before the next ball.
				updateBastmanScore();
				updatePauseScreenScore();
			}
			else
			{
				player2NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")[totalWickets + 1];
				player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();

				player2Balls++;
				player2Balls = 0;
				player2Runs = 0;
				player2Fours = 0;
				player2Sixes = 0;
				player2ScoreText = player2Runs;
				currentBatsman2 = (totalWickets + 1);

				updateBastmanScore();
				updatePauseScreenScore();
			}

			// && binds tighter than ||, so this reads as (ten wickets with the target unreached)
			// or (ten overs done).
			if (yourWickets == 10 && yourScore < opponentScore || yourOver >= 10)
			{
				// Call DelayLose so the player gets an extra ball
				if (yourOver >= 10)
				{
					// Loss by overs is recorded even though the trigger here was a wicket.
					if (GameConstants.isNormalMode || GameConstants.isChallengeMode)
					{
						CareerScript.LoseOverExhausted++;
						lose_over_exhausted = true;
						Lose_all_out = false;
					}

					// The one-second delay lets the wicket animation play before time stops.
					StartCoroutine(DelayLose());
				}
				else if (yourWickets >= 10)
				{
					// Records the all-out loss reason before any revive offer.
					Lose_all_out = true;
					Debug.Log("Dev  - Unity ads showtime 2" + Advertisement.isInitialized + " " +
					          Advertisement.IsReady("indiaVsPakistanAndroidVideoReward"));

					// Same once-per-innings, ad-ready condition as in updateOvers.
					if (!revivePanelShown && Advertisement.IsReady("indiaVsPakistanAndroidVideoReward") && Advertisement.isInitialized)
					{
						StartCoroutine(ToggleRevivePanel(true)); 
					}
					else
					{
						StartCoroutine(DelayLose());
					}
				}
			}
		}
		else if(GameConstants.isNetPractice)
		{
			//Wicket Fell in SuperOver
			yourWickets++;
			// Super-over wicket: the counter and its label go up.
			SO_Wickets.text = yourWickets.ToString();

			// Each wicket costs 10 points, so the total can drop below zero.
			Points_in_game = Points_in_game - 10;
			SO_Points.text = Points_in_game.ToString();

			// Ten wickets end the super-over early, and the points are ranked with the same tier
			// table as the over-limit path.
			if (yourWickets.Equals(10))//All out - SuperOver ends
			{
				// For example, 120 points fall in the 100 to 199 tier and give 4.
				if (Points_in_game < 25)
					calculated_powerShots = 0;
				else if (Points_in_game >= 25 && Points_in_game < 50)
					calculated_powerShots = 1;
				else if (Points_in_game >= 50 && Points_in_game < 100)
					calculated_powerShots = 2;
				else if (Points_in_game >= 100 && Points_in_game < 200)
					calculated_powerShots = 4;
				else if (Points_in_game >= 200 && Points_in_game < 300)
					calculated_powerShots = 8;
				else if (Points_in_game >= 300)
					calculated_powerShots = 12;

				// The format decides which per-format record and leaderboard the result goes to.
				int overs = PlayerPrefs.GetInt("Overs_of_super_overs");

				// Sets the achievement flag for the 8 and 12 tiers.
				if (calculated_powerShots > 5 && !AchievementsScript.isPowerShotMan)
				{
					AchievementsScript.isPowerShotMan = true;
				}

				//************Achievemnets Logic********************

				if(PlayerPrefs.HasKey("Highest_points")) //If High Score Key Present
				{
					// Same record logic as the over-limit path: a strictly higher total replaces
					// the best and the per-format record.
					int highest_score = PlayerPrefs.GetInt("Highest_points");

					if (Points_in_game > highest_score)
					{
						points_pos_neg = true;
						PlayerPrefs.SetInt("Highest_points", Points_in_game);
						PlayerPrefs.Save();

						if (overs == 3)
						{
							PlayerPrefs.SetInt("SuperOver3", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_3_LEADERBOARD_ID", success => { });
						}

						if (overs == 5)
						{
							PlayerPrefs.SetInt("SuperOver5", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_5_LEADERBOARD_ID", success => { });
						}

						if (overs == 10)
						{
							PlayerPrefs.SetInt("SuperOver10", Points_in_game);
							PlayerPrefs.Save();

							Social.ReportScore(Points_in_game, "SUPER_OVER_10_LEADERBOARD_ID", success => { });
						}
					}
				}
				else //If High Score is not present
				{
					PlayerPrefs.SetInt("Highest_points", Points_in_game);
					PlayerPrefs.Save();

					if (overs == 3)
					{
						PlayerPrefs.SetInt("SuperOver3", Points_in_game);
						PlayerPrefs.Save();

						Social.ReportScore(Points_in_game, "SUPER_OVER_3_LEADERBOARD_ID", success => { });
					}

					if (overs == 5)
					{
						PlayerPrefs.SetInt("SuperOver5", Points_in_game);
						PlayerPrefs.Save();

						Social.ReportScore(Points_in_game, "SUPER_OVER_5_LEADERBOARD_ID", success => { });
					}

					if (overs == 10)
					{
						PlayerPrefs.SetInt("SuperOver10", Points_in_game);
						PlayerPrefs.Save();

						Social.ReportScore(Points_in_game, "SUPER_OVER_10_LEADERBOARD_ID", success => { });
					}
				}

				// Ends the super-over through the shared loss sequence.
				StartCoroutine(DelayLose());//SuperOver is now over
			}
			else
			{
				// Otherwise a new batsman comes in with a random hand after the banner delay.
				StartCoroutine(New_setLeftRight_SuperOver());
			}
		}
	}

    /// <summary>
    /// Ends the match after a one-second scaled wait: stops time and starts
    /// New_Challenge_manager.Challenge_lose. In scenario mode it also stores the level and match
    /// for a retry. Callers must make sure Time.timeScale is not 0 when this starts, as SkipRevive
    /// and StartTimeCircle do, or the wait never completes.
    /// </summary>
    public IEnumerator DelayLose()
	{
        // A scaled wait, so a paused game holds the loss back.
        yield return new WaitForSeconds(1f);

        // Freezes gameplay before the loss screen logic runs.
        Time.timeScale = 0;

        if (GameConstants.isNormalMode)
        {
            // Scenario mode also stores the current level and match, which Start loads again when
            // New_Challenge_manager.normalMatchLost is set.
            StartCoroutine(challengemanagerscript.Challenge_lose());
            Retry_lvl_numb = TransitionEffect.currentLvlNum;
            Retry_chlng_numb = TransitionEffect.currentMatchNum;
        }
        else
        {
            // Challenge and net-practice losses use the same manager routine without storing retry
            // numbers.
            StartCoroutine(challengemanagerscript.Challenge_lose());
        }
	}

	/// <summary>
	/// Flags a no-ball and shows its popup. The extra run and the free hit are applied when
	/// updateOvers processes the delivery.
	/// </summary>
	public void NoBall()
	{
		isNoBall = true;
		StartCoroutine(PlayNoPopup());
	}

	/// <summary>
	/// Records the team score as the career best when it beats the stored one (tournaments 1 to 3
	/// only), then hands over to the Winning coroutine.
	/// </summary>
	public void Win()
	{
		// Only "Tournament1" to "Tournament3" update the best. "Tournament4" and non-tournament
		// matches skip it.
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament2" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament3") 
		{
			// With no stored "profileHighestScore" key, nothing is compared or reported.
			if(PlayerPrefs.HasKey("profileHighestScore"))
			{
				if (yourScore > PlayerPrefs.GetInt("profileHighestScore"))
				{
					CareerScript.profileHighestScore = yourScore;
					Social.ReportScore(CareerScript.profileHighestScore, "ALL_TIME_LEADERBOARD_ID", success =>{ });
				}	
			}
		}

		// The win analytics, stats, coins and scene change happen in Winning.
		StartCoroutine(Winning());
	}

	/// <summary>
	/// Finishes a lost match: updates the career best, resets the win streak, sends a loss event
	/// per tournament, round and match, updates the career and tournament state, awards the
	/// consolation coins and loads the menu scene.
	/// </summary>
	public void Lose()
	{
		// The same best-score rule as Win. The streak is reset only inside tournaments 1 to 3.
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament2" || PlayerPrefs.GetString("Tournament in Progress") == "Tournament3") 
		{
			if (PlayerPrefs.HasKey("profileHighestScore"))
			{
				if (yourScore > PlayerPrefs.GetInt("profileHighestScore"))
				{
					CareerScript.profileHighestScore = yourScore;

					Social.ReportScore(CareerScript.profileHighestScore, "ALL_TIME_LEADERBOARD_ID", success =>{ });
				}	
			}

			// A loss in tournaments 1 to 3 resets the running win streak. The leaderboard best
			// streak is kept.
			CareerScript.WinStreak = 0;
		}

		// The event name encodes tournament, round and matchesPlayed. Every event carries
		// "PowerShots Used" as the start snapshot minus the current total.
		switch (PlayerPrefs.GetString("Tournament in Progress"))
		{
			// This tournament has a group round of four matches and a final in round 2.
			case "Tournament1":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("TS - Match 1 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("TS - Match 2 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("TS - Match 3 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("TS - Match 4 Lose", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					var matchResult = new[]
						{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("TS - Final Lose", matchResult);
				}
				break;

			case "Tournament2":
				if (GameConstants.currentRound == 1)
				{
					// Round 1 has two qualifier groups, told apart by
					// Tournament2Script._Nextqualifier.
					if (!Tournament2Script._Nextqualifier)
					{
						if (GameConstants.matchesPlayed == 0)
						{
							var matchResult = new[]
								{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 1)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 2)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 3)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 4)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 5)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 6)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Lose", matchResult);
						}
					}
					else
					{
						if (GameConstants.matchesPlayed == 0)
						{
							var matchResult = new[]
								{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 1)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 2)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 3)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 4)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 5)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Lose", matchResult);
						}

						if (GameConstants.matchesPlayed == 6)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Lose", matchResult);
						}
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PC - Semi Final Lose", matchResult);

					// Raised when this tournament's semi-final is lost.
					Power_cup_semi_lost = true;
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PC - Final Lose", matchResult);
				}
				break;

			case "Tournament3":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 1 - Match 1 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 2 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 3 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 1 - Match 4 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 4)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 5 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 5)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 1 - Match 6 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 6)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 7 Lose", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 1 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 2 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 3 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 4 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 4)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 5 Lose", matchResult);
					}
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("CC - Semi-Final Lose", matchResult);
				}
				else if (GameConstants.currentRound == 4)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("CC - Final Lose", matchResult);
				}
				break;

			case "Tournament4":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("PK - Match 1 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("PK - Match 2 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("PK - Match 3 Lose", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("PK - Match 4 Lose", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("PK - Match 5 Lose", matchResult);
					}
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PK - Match 6 Lose", matchResult);
				}
				else if (GameConstants.currentRound == 4)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PK - Match 7 Lose", matchResult);
				}

				break;
		}

		// Records the screen change for the menu controller before the scene switch.
		GameConstants.currentAndPreviousScreen(ScreensEnum.WinLoseScreen,ScreensEnum.MatchScreen);

		FlurryHelper.LogEvent("End screen - Tournament Mode");
		FlurryHelper.LogEvent("End Screen");

		// Match-mode bookkeeping. Net practice only stores its score.
		if (!GameConstants.isNetPractice)
		{
			// A loss after reaching the semis marks the player as knocked out there.
			if (GameConstants.isSemiQualified)
			{
				GameConstants.isKnockedFromSemis = true;
			}

			// A lost final ends the tournament.
			if (GameConstants.isFinal)
			{
				GameConstants.isTournamentOver = true;
			}

			// Career matches count losses too. Only Winning raises the wins.
			CareerScript.profileMatchesPlayed++;

			// Keeps the opponent's total for the result screen.
			GameConstants.storedOpponentScore = opponentScore;

			// Every lost match still pays 250 coins.
			StoreHelper.totalUserCoins += 250;

			// Resets the bowler's static counters for the next match.
			BowlerScript.currentBall = 0;
			BowlerScript.currentOver = 0;
			GameConstants.isWin = false;

			// Consecutive losses raise the skill override in setLeftRight: one loss affects the
			// top five batsmen, two or more affect everyone.
			GameConstants.loseCount++;

			// Check if knock out tournament
			if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
			{
				// A lost "Tournament4" match wipes its stored progress: all seven "knock_0" to
				// "knock_6" flags are set to 0 and saved, and the round and match counters go back
				// to the start.
				print("LOST");

				// Clears the knock-out progress flags so the tournament starts over.
				PlayerPrefs.SetInt("knock_0", 0);
				PlayerPrefs.SetInt("knock_1", 0);
				PlayerPrefs.SetInt("knock_2", 0);
				PlayerPrefs.SetInt("knock_3", 0);
				PlayerPrefs.SetInt("knock_4", 0);
				PlayerPrefs.SetInt("knock_5", 0);
				PlayerPrefs.SetInt("knock_6", 0);
				PlayerPrefs.Save();

				// Flags for the menu to show the knock-out result.
				premier_knockedOUT = true;
				premier_lose_text_show = true;

				// Resets the round and match counters to the first match.
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound = 1;
			}
		}
		else
		{
			//Net Practice - User has lost the game
			FlurryHelper.LogEvent("End Screen - SS");
			// Keeps the practice score for the menu.
			netPracticeScore = yourScore;
		}

		// Loads the menu scene by name.
		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// Caches the current team's temporary roster names into players2.
	/// </summary>
	void setPlayers()
	{
		players2 = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp");
	}


	/// <summary>
	/// Freezes time, marks the game as paused, refreshes the summary text, shows the pause panel
	/// and records the screen so that Escape handling in Update knows where it is.
	/// </summary>
	public void PauseGame()
	{
		FlurryHelper.LogEvent("Pause");

		// Stops scaled time, which also holds every scaled coroutine wait in this class.
		Time.timeScale = 0;

		GameConstants.isGamePaused = true;

		// The summary is rebuilt so the panel shows the latest score.
		updatePauseScreenScore();

		matchPauseScreen.SetActive(true);

		// The screen state drives the Escape-key branches in Update.
		GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakModePauseScreen, ScreensEnum.MatchScreen);
	}

	/// <summary>
	/// Reverses PauseGame and also refreshes the power-shot display, which may have changed in the
	/// store.
	/// </summary>
	public void ResumeGame()
	{
		Time.timeScale = 1;

		GameConstants.isGamePaused = false;

		// Refreshes the power-shot counter after returning from the pause screen.
		PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);

		matchPauseScreen.SetActive(false);

		_isflurrytriggered = true;

		GameConstants.currentAndPreviousScreen(ScreensEnum.MatchScreen, ScreensEnum.IndiaPakModePauseScreen);
	}

	/// <summary>
	/// Freezes gameplay for the screen-filter panel without showing the pause UI or changing the
	/// screen state.
	/// </summary>
	public void PauseGameScreenFilter()
	{
		Time.timeScale = 0; //PAUSES UNITY GAME TO OPEN UP SCREEN FILTER PANEL
		GameConstants.isGamePaused = true;
	}

	/// <summary>
	/// Restores time after the screen-filter panel.
	/// </summary>
	public void ResumeGameScreenFilter()
	{
		Time.timeScale = 1;
		GameConstants.isGamePaused = false;
	}

	/// <summary>
	/// Leaves the current match from the pause screen. It shows an ad, then either returns to the
	/// matching selection screen in the menu or, in a final, refuses with a toast and stays in the
	/// match.
	/// </summary>
	public void ForfeitMatch()
	{
		showImageEffect = false;

		// The ad request is made before the finals check, so it also runs when forfeiting is
		// refused.
		AdMaker.instance.ShowForfeitAd();

		FlurryHelper.LogEvent("PS - Chapter Selection");

		// A final cannot be forfeited, and the else branch only shows a toast.
		if (!GameConstants.isFinal)
		{
			// The forfeit flag and the cleared mode flags tell the menu scene how to open.
			GameConstants.isMatchForfeited = true;
			GameConstants.isNetPractice = false;

			GameConstants.isGamePaused = false;

			//This was created to make sure the menu controller opens the correct page after the forfeit match is called
			if (GameConstants.isNormalMode)
			{
				// Scenario matches return to match selection, and challenge matches return to
				// challenge selection.
				GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakMatchSelectionScreen, ScreensEnum.IndiaPakModePauseScreen);
			}
			else if (GameConstants.isChallengeMode)
			{
				GameConstants.currentAndPreviousScreen(ScreensEnum.SelectChallengeScreen, ScreensEnum.IndiaPakModePauseScreen);
			}

			// The scene changes right after the flags are set.
			Application.LoadLevel("MenuScene");
		}
		else
		{
			// Android toast explaining why the final could not be left.
			Prime31.EtceteraAndroid.showToast("Finals cannot be forfeited", false);
		}
	}

	/// <summary>
	/// Forfeit started from the store's power-shot page. It has no finals check and always routes
	/// to location selection in the menu.
	/// </summary>
	public void ForfeitMatchFromStore()
	{
		GameConstants.isMatchForfeited = true;
		GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakLocationSelectionScreen, ScreensEnum.PauseMenuEarnPowershotScreen); //Only in the case of Powershot page
		Application.LoadLevel("MenuScene");
	}

	public void scoreBoard()
	{
	}

	/// <summary>
	/// Finishes a won match: sends a win event per tournament, round and match, updates the win
	/// streak, waits 1.5 seconds, then updates stats and coins, fills the result screen data and
	/// loads the menu scene.
	/// </summary>
	IEnumerator Winning()
	{
		FlurryHelper.LogEvent("End screen - Tournament Mode");
		FlurryHelper.LogEvent("End Screen");

		// Same event naming scheme as Lose, with "Win" in place of "Lose".
		switch (PlayerPrefs.GetString("Tournament in Progress"))
		{
			case "Tournament1":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("TS - Match 1 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };

						FlurryHelper.LogEvent("TS - Match 2 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };

						FlurryHelper.LogEvent("TS - Match 3 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };

						FlurryHelper.LogEvent("TS - Match 4 Win", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					var matchResult = new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString() };

					FlurryHelper.LogEvent("TS - Final Win", matchResult);
				}
				break;

			case "Tournament2":
				if (GameConstants.currentRound == 1)
				{
					if (!Tournament2Script._Nextqualifier)
					{
						if (GameConstants.matchesPlayed == 0)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 1)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 2)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 3)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 4)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 5)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 6)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Win", matchResult);
						}
					}
					else
					{

						if (GameConstants.matchesPlayed == 0)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 1)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 2)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 3)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 4)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 5)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Win", matchResult);
						}

						if (GameConstants.matchesPlayed == 6)
						{
							var matchResult = new[]
								{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Win", matchResult);
						}
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					var matchResult = new[]
						{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PC - Semi Final Win", matchResult);
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult = new[]
						{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PC - Final Win", matchResult);
				}
				break;

			case "Tournament3":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult = new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 1 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 2 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 1 - Match 3 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult = new[] {
								"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 4 Win",matchResult);
					}

					if (GameConstants.matchesPlayed == 4)
					{
						var matchResult =new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 1 - Match 5 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 5)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 6 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 6)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 7 Win", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult =new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 1 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 2 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 3 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 3)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 4 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 4)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("CC - Round 2 - Match 5 Win", matchResult);
					}
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult =new[]
						{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("CC - Semi-Final Win", matchResult);
				}
				else if (GameConstants.currentRound == 4)
				{
					var matchResult =new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
					FlurryHelper.LogEvent("CC - Final Win", matchResult);
				}
				break;

			case "Tournament4":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("PK - Match 1 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult =new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("PK - Match 2 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 2)
					{
						var matchResult =new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("PK - Match 3 Win", matchResult);
					}
				}
				else if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						var matchResult =new[]
							{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

						FlurryHelper.LogEvent("PK - Match 4 Win", matchResult);
					}

					if (GameConstants.matchesPlayed == 1)
					{
						var matchResult =new[]
							{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};
						FlurryHelper.LogEvent("PK - Match 5 Win", matchResult);
					}
				}
				else if (GameConstants.currentRound == 3)
				{
					var matchResult =new[]
						{"PowerShots Used",(powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PK - Match 6 Win", matchResult);
				}
				else if (GameConstants.currentRound == 4)
				{
					var matchResult =new[]
						{"PowerShots Used", (powerShotwhenGameStarts - StoreHelper.totalPowerShots).ToString()};

					FlurryHelper.LogEvent("PK - Match 7 Win", matchResult);
				}
				break;
		}

		// Win streak. With a stored "WinStreak" key, a streak that has reached the leaderboard
		// best raises both by one and reports the new best. For example, a streak of 4 with a best
		// of 4 gives 5 and 5. Otherwise only the streak grows.
		if (PlayerPrefs.HasKey("WinStreak"))
		{
			// A streak below the best grows without a report.
			if (CareerScript.WinStreak >= CareerScript.WinStreakForLeaderBoard)
			{
				CareerScript.WinStreak += 1;
				CareerScript.WinStreakForLeaderBoard += 1;

				Social.ReportScore(CareerScript.WinStreakForLeaderBoard, "WIN_STREAK_LEADERBOARD_ID", success => { });
			}
			else
			{
				CareerScript.WinStreak += 1;
			}
		}
		else
		{
			// Without the stored key, both counters are raised and nothing is reported.
			CareerScript.WinStreak += 1;
			CareerScript.WinStreakForLeaderBoard += 1;
		}


		// A scaled 1.5-second wait, so the stats below wait while the game is paused.
		yield return new WaitForSeconds(1.5f);

		CareerScript.profileMatchesPlayed++;
		CareerScript.profileMatchesWon++;

		// A win clears the loss counter, which turns off the skill override in setLeftRight.
		GameConstants.loseCount = 0;

		// Every win pays 250 coins before the total for this match is computed.
		StoreHelper.totalUserCoins += 250;
		// Net coin change since Start. For example, starting at 1000 with two sixes (+60), one
		// wicket (-30) and the bonus (+250) gives 280.
		coinsEarned = StoreHelper.totalUserCoins - previousCoins;


		// Tournament progress flags are changed only outside net practice.
		if (!GameConstants.isNetPractice)
		{
			if (GameConstants.isFinal)
			{
				GameConstants.isTournamentOver = true;
			}

			// A win in the semis clears the knocked-out flag.
			if (GameConstants.isSemiQualified)
			{
				GameConstants.isKnockedFromSemis = false;
			}
		}

		// Records the screen change for the menu controller.
		GameConstants.currentAndPreviousScreen(ScreensEnum.WinLoseScreen, ScreensEnum.MatchScreen);

		// Tells the result screen that this match was won.
		GameConstants.isWin = true;

		BowlerScript.currentBall = 0;
		BowlerScript.currentOver = 0;

		// Data for the result screen. The opponent's wickets are fixed at 10.
		Challenge_win_lose_screen.opponentScore = opponentScore;
		Challenge_win_lose_screen.myScore = yourScore;
		Challenge_win_lose_screen.opponentWickets = 10;
		Challenge_win_lose_screen.myWickets = yourWickets;

		// Loads the menu scene by name.
		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// Prize table by tournament and round. For example, "Tournament3" round 4 adds 2750 coins, and
	/// "Tournament1" round 2 adds 1750. Rounds outside a tournament's list add nothing.
	/// </summary>
	void awardCoins()
	{
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
		{
			if (GameConstants.currentRound == 1)
			{
				StoreHelper.totalUserCoins += 750;
			}

			if (GameConstants.currentRound == 2)
			{
				StoreHelper.totalUserCoins += 1750;
			}
		}

		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
		{
			if (GameConstants.currentRound == 1)
			{
				StoreHelper.totalUserCoins += 750;
			}

			if (GameConstants.currentRound == 2)
			{
				StoreHelper.totalUserCoins += 1250;
			}

			if (GameConstants.currentRound == 3)
			{
				StoreHelper.totalUserCoins += 1750;
			}
		}

		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
		{
			if (GameConstants.currentRound == 1)
			{
				StoreHelper.totalUserCoins += 750;
			}

			if (GameConstants.currentRound == 2)
			{
				StoreHelper.totalUserCoins += 1250;
			}

			if (GameConstants.currentRound == 3)
			{
				StoreHelper.totalUserCoins += 1750;
			}

			if (GameConstants.currentRound == 4)
			{
				StoreHelper.totalUserCoins += 2750;
			}
		}

		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
		{
			if (GameConstants.currentRound == 1)
			{
				StoreHelper.totalUserCoins += 750;
			}

			if (GameConstants.currentRound == 2)
			{
				StoreHelper.totalUserCoins += 1250;
			}

			if (GameConstants.currentRound == 3)
			{
				StoreHelper.totalUserCoins += 1750;
			}

			if (GameConstants.currentRound == 4)
			{
				StoreHelper.totalUserCoins += 2750;
			}
		}
	}

	/// <summary>
	/// Umpire signal and popup for a wide: sets "UmpireAction" to 5, then back to 0 after a
	/// zero-length wait, then shows "Wide" with the same 0.25-second reset check and 1-second hide
	/// as the other popups.
	/// </summary>
	private IEnumerator UmpireWide()
	{
		yield return new WaitForSeconds(0f);
		// The value 5 is held only until the next zero-length wait returns.
		skills.Umpire.SetInteger("UmpireAction", 5);

		yield return new WaitForSeconds(0f);
		skills.Umpire.SetInteger("UmpireAction", 0);

		RunsPopup.text = "Wide";
		RunsShadow.text = "Wide";

		RunsPopup.gameObject.SetActive(true);

		RunsPopup.GetComponent<Animation>().Play();

		yield return new WaitForSeconds(0.25f);

		// Resets the parameter if it holds 6 by the time the popup has shown for 0.25 seconds.
		if (skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger("UmpireAction", 0);
		}

		yield return new WaitForSeconds(1f);

		RunsPopup.gameObject.SetActive(false);
	}
	/// <summary>
	/// Handles the Escape (Android back) key per frame as a back-navigation chain driven by
	/// GameConstants.currentScreen: close the look panel, pause, open the forfeit prompt, forfeit,
	/// and step back out of the store pages.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape first closes the match-look panel, if it is open, and restores time, without
			// pausing.
			if (GameConstants.currentScreen == ScreensEnum.MatchScreen && changeMatchLookPanel.activeSelf)
			{
				// The panel's child Animator plays its move-out animation.
				changeMatchLookPanel.transform.GetChild(0).GetComponent<Animator>().SetTrigger("MatchLookPanelMoveOut");
				Time.timeScale = 1;
			}
			else if (GameConstants.currentScreen == ScreensEnum.MatchScreen)
			{
				// Otherwise Escape in the match pauses it.
				PauseGame();
			}
			else if (GameConstants.currentScreen == ScreensEnum.IndiaPakModePauseScreen && forfeitMatchPopup.activeSelf)
			{
				// A second Escape while the forfeit prompt is open forfeits the match.
				ForfeitMatch();
			}
			else if (GameConstants.currentScreen == ScreensEnum.IndiaPakModePauseScreen)
			{
				// The first Escape on the pause screen opens the forfeit prompt and hides the
				// score and continue bar.
				forfeitMatchPopup.SetActive(true);
				scoreObjects.SetActive(false);
				continueBar.SetActive(false);
			}
			else if (GameConstants.currentScreen == ScreensEnum.PauseMenuShopScreen)
			{
				// Escape in the store returns to the pause screen.
				storePanel.SetActive(false);
				GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakModePauseScreen,	ScreensEnum.PauseMenuShopScreen);
			}
			else if (GameConstants.currentScreen == ScreensEnum.PauseMenuEarnPowershotScreen)
			{
				// Escape on the earn-power-shot page returns to the store.
				earnPowershotPanel.SetActive(false);
				storePanel.SetActive(true);
				GameConstants.currentAndPreviousScreen(ScreensEnum.PauseMenuShopScreen, ScreensEnum.PauseMenuEarnPowershotScreen);
			}
		}
	}

	/// <summary>
	/// Restarts the match scene from the pause screen and logs the replay.
	/// </summary>
	public void Replay()
	{
		FlurryHelper.LogEvent("PS - Replay");

		StartCoroutine(Replay_routine());
	}

	/// <summary>
	/// Loads "InGameScene" asynchronously. GameConstants.isBackLeft is false while the load runs
	/// and set to true after it finishes.
	/// </summary>
	private IEnumerator Replay_routine()
	{
		AsyncOperation async = Application.LoadLevelAsync("InGameScene");

		// Cleared for the duration of the load.
		GameConstants.isBackLeft = false;
 
		yield return async;

		// Set again once the awaited operation has completed.
		GameConstants.isBackLeft = true;
	}

	/// <summary>
	/// Opens the external "more games" page when a network is reachable, and otherwise shows the
	/// no-network message. The visit is counted in the career stats either way.
	/// </summary>
	public void More()
	{
		FlurryHelper.LogEvent("PS - More Games");
		CareerScript.MoreFromPauseScreen++;

		// The link opens only when some network is reachable.
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://www.ralnovan.com/?utm_source=game&utm_medium=Power_Cricket_T20_android_tab&utm_campaign=android_more_games");
		}
		else
		{
			// No connection: shows the shared no-network notice instead.
			GameConstants.NoNetworkAvailable();
		}
	}

	/// <summary>
	/// Opens the shop scene with time restored first.
	/// </summary>
	public void ShopScreen()
	{
		// timeScale carries over into the next scene, so it is reset before leaving.
		Time.timeScale = 1;

		Application.LoadLevel("ShopScene");
	}

	/// <summary>
	/// Despite the name, this sends a single four-run increment to the achievement counter.
	/// </summary>
	public void Test3Fours()
	{
		AchievementsScript.IncrementAchievementRuns(4);
	}

	/// <summary>
	/// Shows or hides the revive panel. Showing it freezes time, marks the revive as used, logs the
	/// popup and starts a 3-second countdown that ends the match if no button is pressed. Hiding it
	/// restores time.
	/// </summary>
	public IEnumerator ToggleRevivePanel(bool show)
	{
		// A zero-length wait before the panel appears.
		if(show)
			yield return new WaitForSeconds(0f);

		// The panel is toggled before the time change below.
		revivePanel.SetActive(show);
		Debug.Log("Dev - Revive panel " + show);

		if (show)
		{
			// Freezes gameplay behind the panel.
			Time.timeScale = 0f;
			revivePanelShown = true;
			LogRevivePanelEvent();

			// A scaled WaitForSeconds does not advance while timeScale is 0, so the countdown uses
			// CoroutineUtilities.WaitForRealTime.
			StartCoroutine(StartTimeCircle());
		}
		else
		{
			// Hiding the panel resumes normal time.
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// Per-delivery no-ball flag. NoBall sets it, updateOvers clears it after adding the extra run,
	/// and Awake resets it for each new match.
	/// </summary>
	public static bool isNoBall = false;
	// Publicly accessed from the BallStumpCollision Script

	public void WatchReviveVideo()
	{
		// Logs the number of videos watched before this one, so the first watch reports 0.
		GAHelper.LogEvent("Revive - Watch Video", "Video Count", GameConstants.NumberOfReviveVideosWatched.ToString());

		Debug.Log("REVIVE VIDEOS WATCHED - " + GameConstants.NumberOfReviveVideosWatched);

		// The counter is raised before the video is requested.
		GameConstants.NumberOfReviveVideosWatched += 1;

		// The revive flag is set before ShowRewardedVideo is called.
		AdMaker.isReviveRewardedVideo = true;

		// Stops StartTimeCircle from ending the match while the video plays.
		reviveButtonPressed = true;

		AdMaker.instance.ShowRewardedVideo();
	}

	/// <summary>
	/// Declines the revive: blocks the countdown, restores time (the scaled wait in DelayLose needs
	/// it) and starts the loss.
	/// </summary>
	public void SkipRevive()
	{
		// Keeps the countdown from starting a second loss.
		reviveButtonPressed = true;
		Time.timeScale = 1f;
		GAHelper.LogEvent("Revive - skip");
		
		StartCoroutine(DelayLose());
	}

	/// <summary>
	/// Revive countdown: after 3 real-time seconds with no button pressed, it restores time and
	/// starts the loss.
	/// </summary>
	private IEnumerator StartTimeCircle()
	{
		// Counted in real time because gameplay is frozen while the panel is open.
		yield return CoroutineUtilities.WaitForRealTime(3f);
		// Either button sets reviveButtonPressed, which cancels the automatic loss.
		if (!reviveButtonPressed)
		{
			Time.timeScale = 1;
			StartCoroutine(DelayLose());
		}
	}

	/// <summary>
	/// Sends the revive-popup analytics event tagged with the level and match. Scenario levels 1 to
	/// 6 use a short prefix, and challenge matches are numbered across levels with 10 per level.
	/// </summary>
	private void LogRevivePanelEvent()
	{
		// Scenario mode: the prefix is chosen by level and followed by the match number. Levels
		// outside 1 to 6 log nothing.
		if (GameConstants.isNormalMode)
			switch (TransitionEffect.currentLvlNum)
			{
				case 1:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "PI - Match " + TransitionEffect.currentMatchNum);
					break;
				case 2:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "PP - Match " + TransitionEffect.currentMatchNum);
					break;
				case 3:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "PC - Match " + TransitionEffect.currentMatchNum);
					break;
				case 4:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "PU - Match " + TransitionEffect.currentMatchNum);
					break;
				case 5:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "ROW - Match " + TransitionEffect.currentMatchNum);
					break;
				case 6:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "WCM - Match " + TransitionEffect.currentMatchNum);
					break;
			}
		else if (GameConstants.isChallengeMode)
			switch (TransitionEffect.currentChallengeLvlNum)
			{
				case 1:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "Challenge - Match " + TransitionEffect.currentChallengeMatchNum);
					break;
				case 2:
					// Challenge numbering adds 10 per level above the first. For example, level 2
					// match 3 logs "Challenge - Match 13", and level 4 match 7 logs 37.
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "Challenge - Match " + (TransitionEffect.currentChallengeMatchNum + 10));
					break;
				case 3:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "Challenge - Match " + (TransitionEffect.currentChallengeMatchNum + 20));
					break;
				case 4:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "Challenge - Match " + (TransitionEffect.currentChallengeMatchNum + 30));
					break;
				case 5:
					GAHelper.LogEvent("Revive - Popup", "Level name & number", "Challenge - Match " + (TransitionEffect.currentChallengeMatchNum + 40));
					break;
			}
	}

	/// <summary>
	/// Restores normal time once the tutorial closes.
	/// </summary>
	public void ResumeGameAfterTutorial()
	{
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Closes the revive panel and restores time when no advertisement is currently showing.
	/// </summary>
	private void CheckVideoAvailable()
	{
		// If an ad is still on screen, the panel and the frozen time stay as they are.
		if (!UnityEngine.Advertisements.Advertisement.isShowing)
		{
			StartCoroutine(ToggleRevivePanel (false));
		}
	}
}

/*
 * Runs a fourteen-team tournament with two groups of seven, a Super Six round, semi-finals and a
 * final, and keeps its progress in PlayerPrefs so a game can be resumed. The player first picks a
 * team with playerTeam, then continueClicked seeds the groups and zeroes all points. After each
 * match nextOpponent scores the result and rebuilds the standings, reading
 * GameConstants.currentRound and GameConstants.matchesPlayed to decide where the player goes next:
 * the next stage or the lose screen. Every standings table is rebuilt from the stored arrays and
 * sorted by points, then by name, and that order decides who qualifies and who meets whom.
 * loadExistingGame redraws the screen for whichever round is stored.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using DG.Tweening;
using System;
/// <summary>
/// Inherited members used here, such as currentTeam, currentMatch, currentRound, randomizeGroups,
/// removeEntry1, setCountryFlag and the script references, are not declared in this class.
/// </summary>
public class Tournament3Script : TournamentScript {
	public Image flagImage;
	public GameObject pointsTally1;
	public GameObject pointsTally2;
	public GameObject mainObjectPanel;
	public GameObject loseScreenPanel;
	public GameObject semisFinalsPanel;
	public GameObject semisPanel;
	public GameObject finalsPanel;
	public GameObject playBtnObject;
	public GameObject[] tournament3TeamObjects;
	public Text[] Tournament3PointsTeamsObjects;
	public Text[] Tournament3PointsPlayedObjects;
	public Text[] Tournament3PointsPointsObjects;

	public Text[] Tournament3Round2PointsTeamsObjects;
	public Text[] Tournament3Round2PointsPlayedObjects;
	public Text[] Tournament3Round2PointsPointsObjects;

	public Text Tournament3PlayerText;
	public Text Tournament3PlayerTeamText;
	public Text Tournament3OpponentTeamText;
	public Text Tournament3CurrentRoundNoText;
	public Text Tournament3CurrentMatchNoText;

	/// <summary>
	/// The order of these names matches the _Flags indices used in every flag switch below, and the
	/// selection indices that playerTeam receives as teamNo.
	/// </summary>
	string[] tournament3Teams = new string[14] { "India", "Australia", "New Zealand", "South Africa", "Pakistan", "Sri Lanka", "England", "West Indies", "Bangladesh", "Zimbabwe", "Ireland", "U.A.E", "Scotland", "Afghanistan" };
	/// <summary>
	/// divideTeamGroups splits the eight major teams four and four between the groups.
	/// </summary>
	string[] tournament3MajorTeams = new string[8] { "India", "Australia", "New Zealand", "South Africa", "Pakistan", "Sri Lanka", "England", "West Indies" };
	/// <summary>
	/// divideTeamGroups splits the six minor teams three and three between the groups.
	/// </summary>
	string[] tournament3MinorTeams = new string[6] { "Bangladesh", "Zimbabwe", "Ireland", "U.A.E", "Scotland", "Afghanistan" };
	/// <summary>
	/// Each group holds four major teams in slots 0 to 3 and three minor teams in slots 4 to 6;
	/// divideTeamGroups always places the player's team in group A.
	/// </summary>
	string[] grpATeams = new string[7];
	string[] grpBTeams = new string[7];
	/// <summary>
	/// These arrays are only written, still zero-filled, as the starting points in
	/// setAllTournamentPlayerPrefs; live points are read back from and written to the PlayerPrefs
	/// arrays.
	/// </summary>
	int[] opponentAPoints = new int[7];
	int[] opponentBPoints = new int[7];
	/// <summary>
	/// Six slots are stored, though the Super Six code reads only the first five, one per stored
	/// opponent.
	/// </summary>
	int[] opponentRound2Points = new int[6];
	public Text MatchText;

	public Text SemisTeam1;
	public Text SemisTeam2;
	public Text SemisTeam3;
	public Text SemisTeam4;
	public Text FinalTeam1;
	public Text FinalTeam2;
	/// <summary>
	/// Stays -1 until a team is picked; setPlayerTeam falls back to 0 when nothing was picked and
	/// copies the value into GameConstants.MyCountryID.
	/// </summary>
	int playerNo = -1;
	/// <summary>
	/// Collects the Super Six qualifiers in updatePointsTable before they are stored as
	/// "Tournament3 2nd Round Opponents".
	/// </summary>
	List<string> tempTeamList = new List<string>();
	/// <summary>
	/// Reused for the group A standings and for the Super Six standings; each rebuild replaces it
	/// with a new sorted list.
	/// </summary>
	List<OpponentTeams> opponentTeamsList = new List<OpponentTeams>();
	List<OpponentTeams> opponent2TeamsList = new List<OpponentTeams>();
	OpponentTeams tempOpponent;
	public GameObject Team_selection_continue;
	public GameObject Group_A_text;
	public GameObject Group_A_arrow;
	public GameObject Group_B_text;
	public GameObject Group_B_arrow;
	/// <summary>
	/// Shared instance other scripts can reach without a scene lookup.
	/// </summary>
	public static Tournament3Script _inst;

	private void Awake() {
		// Only the first instance registers; later instances leave _inst unchanged.
		if (_inst == null) {
			_inst = this;
		}
	}
	//variables for semis and final knockout flags
	public Sprite[] _Flags;
	public Image playerTeamImage;
	public Image OpponentTeamImage;
	public Image playerTeamImage_semi_final, OppoenentTeamImage_semi_final;
	public Image[] selected_circle;
	public Image[] selected_patch;
	public Text[] selected_text;
	// Use this for initialization
	void Start() {
		menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
		playerselectionscript = GameObject.Find("PlayerSelectionScript").GetComponent<PlayerSelectionScript>();
		opponentresultsscript = GetComponent<OpponentResultsScript>();
		// Paints every selection entry with the unselected dark blue; selected_text and
		// selected_patch must be at least as long as selected_circle.
		for (int i = 0; i < selected_circle.Length; i++) {
			selected_text[i].color = Vector4.one;
			selected_circle[i].color = new Color(0.05f, 0.20f, 0.32f, 1f);
			selected_patch[i].color = new Color(0.05f, 0.20f, 0.32f, 1f);
		}

		// Only the group A marker is shown during the group stage, because the player's team is
		// always moved into group A.
		Group_A_text.SetActive(true);
		Group_A_arrow.SetActive(true);
		Group_B_arrow.SetActive(false);
		Group_B_text.SetActive(false);


	}
	/// <summary>
	/// Records the picked team under a temporary key, so nothing becomes final until
	/// continueClicked copies it through setPlayerTeam. teamNo must be a valid index into
	/// tournament3Teams and into all three selection arrays.
	/// </summary>
	public override void playerTeam(int teamNo) {//start transfering data to public variables
		base.playerTeam(teamNo);
		PlayerPrefs.SetString("PlayerTeamTemp", tournament3Teams[teamNo]);
		isPlayerTeamSelected = true;
		playerNo = teamNo;

		// Sends an analytics event with the picked team's name.
		string[] eventParams = { "Team Name", tournament3Teams[teamNo] };
		FlurryHelper.LogEvent("Team Selected", eventParams);

		// Clears every highlight first, so that picking a second team leaves only that one
		// highlighted.
		for (int i = 0; i < selected_circle.Length; i++) {
			selected_text[i].color = Vector4.one;
			selected_circle[i].color = new Color(0.05f, 0.20f, 0.32f, 1f);
			selected_patch[i].color = new Color(0.05f, 0.20f, 0.32f, 1f);
		}
		// The picked entry turns green and its text turns the dark blue, which reverses the
		// unselected scheme.
		selected_circle[teamNo].color = new Color(0f, 0.98f, 0.06f, 1f);
		selected_patch[teamNo].color = new Color(0f, 0.98f, 0.06f, 1f);
		selected_text[teamNo].color = new Color(0.05f, 0.20f, 0.32f, 1f);

		Team_selection_continue.SetActive(true);

	}

	/// <summary>
	/// Starts a new tournament from scratch: marks it as in progress, clears the cached lists,
	/// stores the player's team, then resets and seeds all stored tournament data before drawing
	/// the first group-stage screen.
	/// </summary>
	public override void continueClicked() {
		PlayerPrefs.SetString("Tournament in Progress", GameConstants.currentTournament);
		PlayerPrefs.SetInt("ongoing series three", 1);
		menuvisibilityscript.matchPlayBtn.SetActive(true);
		menuvisibilityscript.teamSelectionContinueButton.SetActive(false);
		tempTeamList.Clear();
		opponentTeamsList.Clear();
		opponent2TeamsList.Clear();
		// setPlayerTeam must run before setAllTournamentPlayerPrefs, because divideTeamGroups
		// reads "PlayerTeam" to move the player's team into group A.
		setPlayerTeam();
		setAllTournamentPlayerPrefs();
		assignPlayerProfile();

		menuvisibilityscript.preMatchScreenVisiblity();
		updatePointsTable();
		updatePointsTableText();
		mainObjectPanel.SetActive(true);
		loseScreenPanel.SetActive(false);
		MatchText.text = "GROUP STAGE";
	}
	/// <summary>
	/// With no selection made the player defaults to the first team, and playerNo is forced to 0 to
	/// match it.
	/// </summary>
	public override void setPlayerTeam() {
		if (!isPlayerTeamSelected) {
			PlayerPrefs.SetString("PlayerTeam", "India");
			playerNo = 0;
		} else {
			PlayerPrefs.SetString("PlayerTeam", PlayerPrefs.GetString("PlayerTeamTemp"));
		}
		GameConstants.MyCountryID = playerNo;
	}

	/// <summary>
	/// Resets the stage flags and counters, zeroes the player's points and stores zeroed point
	/// arrays: seven for each group and six for the Super Six. The match counter starts at 0, so
	/// the first call to updatePointsTableText shows the first group opponent.
	/// </summary>
	public override void setAllTournamentPlayerPrefs() {//setting all tournament variables
		GameConstants.isFinal = false;
		GameConstants.isKnockedOut = false;
		GameConstants.isSemiQualified = false;
		GameConstants.isKnockedFromSemis = false;
		currentTeam = 0;
		GameConstants.isNextOpponentRan = false;
		GameConstants.matchesPlayed = 0;
		GameConstants.currentRound = 1;
		PlayerPrefs.SetInt("Player Points", 0);
		// Must run after the player's team is stored, since the grouping depends on it.
		divideTeamGroups();
		PlayerPrefsX.SetIntArray("Opponent A Teams Points", opponentAPoints);
		PlayerPrefsX.SetIntArray("Opponent B Teams Points", opponentBPoints);
		PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", opponentRound2Points);

		PlayerPrefs.SetInt("Tournament Current Round", currentRound);
		PlayerPrefs.SetInt("Tournament Current Match", GameConstants.matchesPlayed);

	}

	/// <summary>
	/// Shuffles the major and minor teams with randomizeGroups, deals them into two groups, then
	/// moves the player's team into group A. Example: if Pakistan is the player's team and lands in
	/// group B slot 1, it swaps with group A slot 1. The swap stays within one slot, so both groups
	/// keep four major teams and three minor teams.
	/// </summary>
	private void divideTeamGroups() {
		string[] MajorTeams = randomizeGroups(tournament3MajorTeams);
		string[] MinorTeams = randomizeGroups(tournament3MinorTeams);

		for (int i = 0; i <= 3; i++) {
			grpATeams[i] = MajorTeams[i];
			grpBTeams[i] = MajorTeams[i + 4];
		}
		for (int i = 0; i <= 2; i++) {
			grpATeams[i + 4] = MinorTeams[i];
			grpBTeams[i + 4] = MinorTeams[i + 3];
		}
		for (int x = 0; x <= 6; x++) {
			if (grpBTeams[x] == PlayerPrefs.GetString("PlayerTeam")) {
				string tempTeamName;
				tempTeamName = grpATeams[x];
				grpATeams[x] = grpBTeams[x];
				grpBTeams[x] = tempTeamName;
			}
		}
		PlayerPrefsX.SetStringArray("Group A Teams", grpATeams);
		PlayerPrefsX.SetStringArray("Group B Teams", grpBTeams);
		// The stored group A array is read back, and it is passed with the player's team name to
		// removeEntry1.
		string[] groupATeams = PlayerPrefsX.GetStringArray("Group A Teams");
		removeEntry1(groupATeams, PlayerPrefs.GetString("PlayerTeam"));
	}



	/// <summary>
	/// Called after each match and branches on GameConstants.currentRound. In rounds 1 and 2 it
	/// scores the last match and refreshes the table. In round 3 GameConstants.matchesPlayed acts
	/// as a step counter through the semi-final and final. When round 4 is stored, no branch
	/// matches and only the component lookups run.
	/// </summary>
	public override void nextOpponent() {


		// The component references are looked up again on every call, rather than relying on the
		// ones set in Start.
		opponentresultsscript = GetComponent<OpponentResultsScript>();
		menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();

		if (GameConstants.currentRound == 1) {
			MatchText.text = "GROUP STAGE";
			opponentresultsscript.tournament3Results();

			// A win gives the player 3 points and the opponent 1; any other result gives the
			// player 1 and the opponent 3. Example: a win then a loss leaves the player on 4
			// points.
			if (GameConstants.isWin) {
				PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 3);
				int[] temporaryArr = PlayerPrefsX.GetIntArray("Opponent A Teams Points");
				// currentTeam and GameConstants.matchesPlayed both start at 0 and rise together.
				// The points therefore go to the same index of "Current Tournament Teams" that
				// updatePointsTableText showed as the opponent.
				temporaryArr[currentTeam] = temporaryArr[currentTeam] + 1;
				PlayerPrefsX.SetIntArray("Opponent A Teams Points", temporaryArr);
			} else {
				PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 1);
				int[] temporaryArr = PlayerPrefsX.GetIntArray("Opponent A Teams Points");
				temporaryArr[currentTeam] = temporaryArr[currentTeam] + 3;
				PlayerPrefsX.SetIntArray("Opponent A Teams Points", temporaryArr);
			}
			currentTeam++;
			currentMatch++;
			GameConstants.matchesPlayed++;
			PlayerPrefs.SetInt("Tournament Current Match", currentMatch);
			PlayerPrefs.SetInt("Tournament Current Round", currentRound);

			// Matches 1 to 5 only refresh the table and set up the next group opponent.
			if (GameConstants.matchesPlayed <= 5) {
				updatePointsTable();
				updatePointsTableText();
			}
			// Six matches means every group A opponent has been played.
			if (GameConstants.matchesPlayed == 6) {
				updatePointsTable();
				// updatePointsTable stores five names when the player finished in the group A top
				// three, since the player is left out of the list. Any other result stores six
				// names, so the player is knocked out.
				if (PlayerPrefsX.GetStringArray("Tournament3 2nd Round Opponents").Length == 5) {
					MatchText.text = "SUPER SIX";
					GameConstants.matchesPlayed = 0;
					opponentTeamsList.Clear();
					currentTeam = 0;
					// The Super Six starts everyone at zero: player points, match counter and
					// opponent index.
					PlayerPrefs.SetInt("Player Points", 0);
					updatePoints2ndRound();
					updatePointsText2ndRound();
					GameConstants.currentRound = 2;
					pointsTally1.SetActive(false);
					pointsTally2.SetActive(true);
					Group_A_text.SetActive(false);
					Group_A_arrow.SetActive(false);
					Group_B_arrow.SetActive(false);
					Group_B_text.SetActive(false);

				} else {
					// Being knocked out hides the back button, the play button and the main panel,
					// and shows the lose screen.
					GameConstants.isKnockedOut = true;
					menuvisibilityscript.backBtn.SetActive(false);
					playBtnObject.SetActive(false);
					mainObjectPanel.SetActive(false);
					loseScreenPanel.SetActive(true);
				}

			}
		}



		else if (GameConstants.currentRound == 2) {
			MatchText.text = "SUPER SIX";
			// Scoring uses the same 3/1 and 1/3 rule as the group stage, applied to the stored
			// Super Six points array.
			opponentresultsscript.tournament3Round2Results();
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			if (GameConstants.isWin) {
				PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 3);
				int[] temporaryArr = PlayerPrefsX.GetIntArray("Opponent Teams Round 2 Points");
				temporaryArr[currentTeam] = temporaryArr[currentTeam] + 1;
				PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", temporaryArr);
			} else {
				PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 1);
				int[] temporaryArr = PlayerPrefsX.GetIntArray("Opponent Teams Round 2 Points");
				temporaryArr[currentTeam] = temporaryArr[currentTeam] + 3;
				PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", temporaryArr);
			}
			currentTeam++;
			GameConstants.matchesPlayed++;
			// Matches 1 to 4 refresh the table and set up the next opponent, whose index is the
			// new match count.
			if (GameConstants.matchesPlayed <= 4) {
				updatePoints2ndRound();
				updatePointsText2ndRound();
			}

			// After the fifth match the counter is set to -1 and the round to 3. The round 3 block
			// below is a separate if, so it runs in this same call and raises the counter to 0.
			if (GameConstants.matchesPlayed == 5) {
				updatePoints2ndRound();
				updatePointsText2ndRound();
				GameConstants.matchesPlayed = -1;
				GameConstants.currentRound = 3;
			}
			Group_A_text.SetActive(false);
			Group_A_arrow.SetActive(false);
			Group_B_arrow.SetActive(false);
			Group_B_text.SetActive(false);
		}






		// Steps through the semi-final with the counter. At 0 the semi-final is set up if the
		// player finished in the Super Six top four, and the counter is pushed to 1. The next call
		// raises it to 2, which leads either to the final or to the lose screen, depending on
		// isKnockedFromSemis.
		if (GameConstants.currentRound == 3) {
			GameConstants.matchesPlayed++;
			if (!GameConstants.isFinal && GameConstants.matchesPlayed <= 1) {
				if (GameConstants.isSemiQualified) {
					MatchText.text = "SEMI FINAL";
					updatePoints2ndRound();
					setupSemis();
					// The counter now sits at 1, so the check below waits for the next call, after
					// the semi-final has been played.
					GameConstants.matchesPlayed++;
				} else {
					GameConstants.isKnockedOut = true;
					menuvisibilityscript.backBtn.SetActive(false);
					playBtnObject.SetActive(false);
					mainObjectPanel.SetActive(false);
					loseScreenPanel.SetActive(true);
				}
			}
			if (GameConstants.matchesPlayed > 1 && !GameConstants.isKnockedFromSemis) {
				MatchText.text = "FINAL MATCH";
				// Set to -1 so that updatePoints2ndRound shows the completed five played matches
				// in the table.
				GameConstants.matchesPlayed = -1;
				updatePoints2ndRound();
				GameConstants.currentRound = 4;
				setupFinal();
			} else if (GameConstants.matchesPlayed > 1 && GameConstants.isKnockedFromSemis) {
				// Clearing these flags leaves no stale semi-final state behind after a loss.
				GameConstants.isKnockedFromSemis = false;
				GameConstants.isSemiQualified = false;
				GameConstants.isKnockedOut = true;
				menuvisibilityscript.backBtn.SetActive(false);
				playBtnObject.SetActive(false);
				mainObjectPanel.SetActive(false);
				loseScreenPanel.SetActive(true);
			}
			Group_A_text.SetActive(false);
			Group_A_arrow.SetActive(false);
			Group_B_arrow.SetActive(false);
			Group_B_text.SetActive(false);
		}

	}

	public void showPlayerTeamScreen() {
		playerselectionscript.SetPlayers();
	}

	/// <summary>
	/// Redraws the screen for the stored GameConstants.currentRound without changing any points.
	/// </summary>
	public override void loadExistingGame() {
		//resume functionality
		if (GameConstants.currentRound == 1) {
			opponentTeamsList.Clear();
			opponent2TeamsList.Clear();
			updatePointsTable();
			updatePointsTableText();
		}
		if (GameConstants.currentRound == 2) {
			opponentTeamsList.Clear();
			opponent2TeamsList.Clear();

			MatchText.text = "SUPER SIX";
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			updatePoints2ndRound();
			updatePointsText2ndRound();
		}

		// setupSemis picks the final opponent at random again on every call, so resuming in round
		// 3 can change it.
		if (GameConstants.currentRound == 3) {
			MatchText.text = "SEMI FINAL";
			setupSemis();
		}
		if (GameConstants.currentRound == 4) {
			MatchText.text = "FINAL MATCH";
			setupFinal();
		}

	}

	/// <summary>
	/// Rebuilds both group tables from PlayerPrefs and stores the Super Six qualifiers. Each table
	/// is sorted by points, highest first, and ties are broken by name in alphabetical order.
	/// </summary>
	private void updatePointsTable() {//update points table from stored variables
		opponentTeamsList.Clear();
		opponent2TeamsList.Clear();
		// The loop stops one short of the group size because the player's team is not among the
		// stored group A opponents; it reads six of them.
		for (int i = 0; i < grpATeams.Length - 1; i++) {
			tempOpponent = new OpponentTeams();
			tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Current Tournament Teams")[i];
			tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent A Teams Points")[i];
			opponentTeamsList.Add(tempOpponent);
		}
		tempOpponent = new OpponentTeams();
		tempOpponent.TeamName = PlayerPrefs.GetString("PlayerTeam");
		tempOpponent.TeamPoints = PlayerPrefs.GetInt("Player Points");
		opponentTeamsList.Add(tempOpponent);
		// Example: Australia and India tied on 6 points sort as Australia first.
		opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();

		// This text is overwritten by the loop further down.
		Tournament3PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
		for (int j = 0; j < grpBTeams.Length; j++) {
			tempOpponent = new OpponentTeams();
			tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Group B Teams")[j];
			tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent B Teams Points")[j];
			opponent2TeamsList.Add(tempOpponent);
		}
		opponent2TeamsList = opponent2TeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();

		tempTeamList.Clear();
		// Takes the top three of each group and skips the player's team. If the player is in the
		// group A top three, the list ends with five names; otherwise it ends with six.
		// nextOpponent relies on this count.
		for (int k = 0; k < 3; k++) {
			if (opponentTeamsList[k].TeamName != PlayerPrefs.GetString("PlayerTeam")) {
				tempTeamList.Add(opponentTeamsList[k].TeamName);
			}
			tempTeamList.Add(opponent2TeamsList[k].TeamName);
		}
		PlayerPrefsX.SetStringArray("Tournament3 2nd Round Opponents", tempTeamList.ToArray());

		// Rows 0 to 6 show the group A table and rows 7 to 13 the group B table. Every row shows
		// the same played count, taken from GameConstants.matchesPlayed.
		for (int i = 0; i < 14; i++) {
			if (i < 7) {
				Tournament3PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
				Tournament3PointsPointsObjects[i].text = Convert.ToString(opponentTeamsList[i].TeamPoints);
			} else {
				Tournament3PointsTeamsObjects[i].text = opponent2TeamsList[i - 7].TeamName;
				Tournament3PointsPointsObjects[i].text = Convert.ToString(opponent2TeamsList[i - 7].TeamPoints);
			}
			Tournament3PointsPlayedObjects[i].text = Convert.ToString(GameConstants.matchesPlayed);
		}

	}
	/// <summary>
	/// Fills in the player and next-opponent labels and flags for the group stage; the opponent is
	/// the stored team at index GameConstants.matchesPlayed.
	/// </summary>
	private void updatePointsTableText() {
		Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
		Tournament3PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");
		#region TOURNAMENT 3 GROUPSTAGE FLAGS IMAGES
		//flag image
		switch (Tournament3PlayerTeamText.text) {
			// Each case maps a team name to its index in _Flags, following the order of
			// tournament3Teams; a name with no case leaves the sprite unchanged.
			case "India":
				playerTeamImage.sprite = _Flags[0];
				break;
			case "Australia":
				playerTeamImage.sprite = _Flags[1];
				break;
			case "New Zealand":
				playerTeamImage.sprite = _Flags[2];
				break;
			case "South Africa":
				playerTeamImage.sprite = _Flags[3];
				break;
			case "Pakistan":
				playerTeamImage.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				playerTeamImage.sprite = _Flags[5];
				break;
			case "England":
				playerTeamImage.sprite = _Flags[6];
				break;
			case "West Indies":
				playerTeamImage.sprite = _Flags[7];
				break;
			case "Bangladesh":
				playerTeamImage.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				playerTeamImage.sprite = _Flags[9];
				break;
			case "Ireland":
				playerTeamImage.sprite = _Flags[10];
				break;
			case "U.A.E":
				playerTeamImage.sprite = _Flags[11];
				break;
			case "Scotland":
				playerTeamImage.sprite = _Flags[12];
				break;
			case "Afghanistan":
				playerTeamImage.sprite = _Flags[13];
				break;

		}
		// In the group stage GameConstants.matchesPlayed runs from 0 to 5 here, covering the six
		// stored opponents in order.
		Tournament3OpponentTeamText.text = PlayerPrefsX.GetStringArray("Current Tournament Teams")[GameConstants.matchesPlayed];
		switch (Tournament3OpponentTeamText.text) {
			case "India":
				OpponentTeamImage.sprite = _Flags[0];
				break;
			case "Australia":
				OpponentTeamImage.sprite = _Flags[1];
				break;
			case "New Zealand":
				OpponentTeamImage.sprite = _Flags[2];
				break;
			case "South Africa":
				OpponentTeamImage.sprite = _Flags[3];
				break;
			case "Pakistan":
				OpponentTeamImage.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				OpponentTeamImage.sprite = _Flags[5];
				break;
			case "England":
				OpponentTeamImage.sprite = _Flags[6];
				break;
			case "West Indies":
				OpponentTeamImage.sprite = _Flags[7];
				break;
			case "Bangladesh":
				OpponentTeamImage.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				OpponentTeamImage.sprite = _Flags[9];
				break;
			case "Ireland":
				OpponentTeamImage.sprite = _Flags[10];
				break;
			case "U.A.E":
				OpponentTeamImage.sprite = _Flags[11];
				break;
			case "Scotland":
				OpponentTeamImage.sprite = _Flags[12];
				break;
			case "Afghanistan":
				OpponentTeamImage.sprite = _Flags[13];
				break;
		}

		#endregion
		// GenerateScore is called for its side effect, and its return value is not used here.
		ScoreGeneratorScript._inst.GenerateScore();
		OpponentTextScript.callEnable = true;
		GameConstants.setOpponentColor(Tournament3OpponentTeamText.text);
		flagImage.sprite = setCountryFlag(PlayerPrefs.GetString("PlayerTeam"));

	}



	/// <summary>
	/// Rebuilds the Super Six table from the five stored opponents plus the player, sorts it by
	/// points then name, and decides semi-final qualification. This needs at least five stored
	/// opponent names and five stored points.
	/// </summary>
	private void updatePoints2ndRound() {
		int playerElement = 0;
		opponentTeamsList.Clear();
		for (int i = 0; i < 5; i++) {
			tempOpponent = new OpponentTeams();
			tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Tournament3 2nd Round Opponents")[i];
			tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent Teams Round 2 Points")[i];
			opponentTeamsList.Add(tempOpponent);
		}
		tempOpponent = new OpponentTeams();
		tempOpponent.TeamName = PlayerPrefs.GetString("PlayerTeam");
		tempOpponent.TeamPoints = PlayerPrefs.GetInt("Player Points");
		opponentTeamsList.Add(tempOpponent);
		opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();

		// isSemiQualified becomes true only if the player's team is found in the top four rows;
		// playerElement records its rank.
		GameConstants.isSemiQualified = false;
		for (int x = 0; x <= 3; x++) {
			if (opponentTeamsList[x].TeamName == PlayerPrefs.GetString("PlayerTeam")) {
				playerElement = x;
				GameConstants.isSemiQualified = true;
			} else if (!GameConstants.isSemiQualified) {
				GameConstants.isSemiQualified = false;
			}
		}

		// If the player is outside the top four, playerElement stays 0, and the pairings for first
		// place are stored.
		arrangeTeamsForSemis(playerElement);

		// This text is overwritten by the loop that follows.
		Tournament3Round2PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
		for (int i = 0; i < 6; i++) {
			Tournament3Round2PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
		}


		for (int i = 0; i < 6; i++) {
			// A counter of -1 marks a finished round, so the played column shows 5.
			if (GameConstants.matchesPlayed == -1) {
				Tournament3Round2PointsPlayedObjects[i].text = "5";
			} else {
				Tournament3Round2PointsPlayedObjects[i].text = Convert.ToString(GameConstants.matchesPlayed);
			}
			Tournament3Round2PointsPointsObjects[i].text = Convert.ToString(opponentTeamsList[i].TeamPoints);
		}




	}
	/// <summary>
	/// Pairs the top four ranks as first against fourth and second against third. "SemiFinal
	/// Opponent" receives the player's opponent, and the other two keys receive the other
	/// semi-final pair. Example: if the player ranks 2, the player meets rank 1, and ranks 0 and 3
	/// form the other semi-final.
	/// </summary>
	private void arrangeTeamsForSemis(int playerteamnumber) {

		if (playerteamnumber == 0) {
			PlayerPrefs.SetString("Tournament3 SemiFinal Opponent", opponentTeamsList[3].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);
		}
		if (playerteamnumber == 1) {
			PlayerPrefs.SetString("Tournament3 SemiFinal Opponent", opponentTeamsList[2].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
		}
		if (playerteamnumber == 2) {
			PlayerPrefs.SetString("Tournament3 SemiFinal Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
		}
		if (playerteamnumber == 3) {
			PlayerPrefs.SetString("Tournament3 SemiFinal Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString("Tournament3 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);

		}

	}
	/// <summary>
	/// Sets up the player and next-opponent labels and flags for the Super Six.
	/// </summary>
	private void updatePointsText2ndRound() {
		// Skipped at a count of 5, which would read past the five stored opponents once the round
		// is over.
		if (GameConstants.matchesPlayed != 5) {
			Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
			Tournament3PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");

			switch (Tournament3PlayerTeamText.text) {
				case "India":
					playerTeamImage.sprite = _Flags[0];
					break;
				case "Australia":
					playerTeamImage.sprite = _Flags[1];
					break;
				case "New Zealand":
					playerTeamImage.sprite = _Flags[2];
					break;
				case "South Africa":
					playerTeamImage.sprite = _Flags[3];
					break;
				case "Pakistan":
					playerTeamImage.sprite = _Flags[4];
					break;
				case "Sri Lanka":
					playerTeamImage.sprite = _Flags[5];
					break;
				case "England":
					playerTeamImage.sprite = _Flags[6];
					break;
				case "West Indies":
					playerTeamImage.sprite = _Flags[7];
					break;
				case "Bangladesh":
					playerTeamImage.sprite = _Flags[8];
					break;
				case "Zimbabwe":
					playerTeamImage.sprite = _Flags[9];
					break;
				case "Ireland":
					playerTeamImage.sprite = _Flags[10];
					break;
				case "U.A.E":
					playerTeamImage.sprite = _Flags[11];
					break;
				case "Scotland":
					playerTeamImage.sprite = _Flags[12];
					break;
				case "Afghanistan":
					playerTeamImage.sprite = _Flags[13];
					break;

			}

			// The opponent index is the match count, so 0 to 4 walk through the stored opponents
			// in order.
			Tournament3OpponentTeamText.text = PlayerPrefsX.GetStringArray("Tournament3 2nd Round Opponents")[GameConstants.matchesPlayed];
			switch (Tournament3OpponentTeamText.text) {
				case "India":
					OpponentTeamImage.sprite = _Flags[0];
					break;
				case "Australia":
					OpponentTeamImage.sprite = _Flags[1];
					break;
				case "New Zealand":
					OpponentTeamImage.sprite = _Flags[2];
					break;
				case "South Africa":
					OpponentTeamImage.sprite = _Flags[3];
					break;
				case "Pakistan":
					OpponentTeamImage.sprite = _Flags[4];
					break;
				case "Sri Lanka":
					OpponentTeamImage.sprite = _Flags[5];
					break;
				case "England":
					OpponentTeamImage.sprite = _Flags[6];
					break;
				case "West Indies":
					OpponentTeamImage.sprite = _Flags[7];
					break;
				case "Bangladesh":
					OpponentTeamImage.sprite = _Flags[8];
					break;
				case "Zimbabwe":
					OpponentTeamImage.sprite = _Flags[9];
					break;
				case "Ireland":
					OpponentTeamImage.sprite = _Flags[10];
					break;
				case "U.A.E":
					OpponentTeamImage.sprite = _Flags[11];
					break;
				case "Scotland":
					OpponentTeamImage.sprite = _Flags[12];
					break;
				case "Afghanistan":
					OpponentTeamImage.sprite = _Flags[13];
					break;
			}
			ScoreGeneratorScript._inst.GenerateScore();
			OpponentTextScript.callEnable = true;
			GameConstants.setOpponentColor(Tournament3OpponentTeamText.text);
			flagImage.sprite = setCountryFlag(PlayerPrefs.GetString("PlayerTeam"));
		}
	}

	public Text Semifinal_our_team_name;
	public Text semifinal_opponent_team_name;
	public Text semifinal_our_played;
	public Text semifinal_opponent_played;
	public Text semifinal_our_points;
	public Text semifinal_opponent_points;
	public Image semifinal_image;
	public Image semifinal_opponent_image;

	public Text Target_score;
	public Text semi_image_ourteam;
	public Text semi_image_opponentTeam;
	public Text final_image_ourteam, final_image_opponentteam;

	/// <summary>
	/// The third and fourth team rows appear only during the semi-finals; setupFinal hides them.
	/// </summary>
	public Text team_3_name, team_4_name, played_team_3, played_team_4, points_3, points_4;
	/// <summary>
	/// Shows the semi-final panel with the player's pairing and the other pair, along with a
	/// generated target score. The final opponent is chosen here, before the semi-final is played.
	/// </summary>
	private void setupSemis() {
		mainObjectPanel.SetActive(false);
		semisFinalsPanel.SetActive(true);
		finalsPanel.SetActive(false);
		semisPanel.SetActive(true);

		team_3_name.gameObject.SetActive(true);
		team_4_name.gameObject.SetActive(true);
		played_team_3.gameObject.SetActive(true);
		played_team_4.gameObject.SetActive(true);
		points_3.gameObject.SetActive(true);
		points_4.gameObject.SetActive(true);

		Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
		// The generated score appears in the target text as runs to reach in 10 overs.
		int score = ScoreGeneratorScript._inst.GenerateScore();
		SemisTeam1.text = PlayerPrefs.GetString("PlayerTeam");
		SemisTeam2.text = PlayerPrefs.GetString("Tournament3 SemiFinal Opponent");
		SemisTeam3.text = PlayerPrefs.GetString("Tournament3 SemiFinal 2 Opponent");
		SemisTeam4.text = PlayerPrefs.GetString("Tournament3 SemiFinal 3 Opponent");

		Target_score.text = "Target Score:\n" + score + " in 10 overs";

		Semifinal_our_team_name.text = PlayerPrefs.GetString("PlayerTeam");
		semifinal_opponent_team_name.text = PlayerPrefs.GetString("Tournament3 SemiFinal Opponent");
		#region TOURNAMENT 3 SEMIFINAL FLAGS IMAGES
		// The flags are chosen from whatever text these two labels hold when this runs.
		switch (semi_image_ourteam.text) {
			case "India":
				playerTeamImage_semi_final.sprite = _Flags[0];
				break;
			case "Australia":
				playerTeamImage_semi_final.sprite = _Flags[1];
				break;
			case "New Zealand":
				playerTeamImage_semi_final.sprite = _Flags[2];
				break;
			case "South Africa":
				playerTeamImage_semi_final.sprite = _Flags[3];
				break;
			case "Pakistan":
				playerTeamImage_semi_final.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				playerTeamImage_semi_final.sprite = _Flags[5];
				break;
			case "England":
				playerTeamImage_semi_final.sprite = _Flags[6];
				break;
			case "West Indies":
				playerTeamImage_semi_final.sprite = _Flags[7];
				break;
			case "Bangladesh":
				playerTeamImage_semi_final.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				playerTeamImage_semi_final.sprite = _Flags[9];
				break;
			case "Ireland":
				playerTeamImage_semi_final.sprite = _Flags[10];
				break;
			case "U.A.E":
				playerTeamImage_semi_final.sprite = _Flags[11];
				break;
			case "Scotland":
				playerTeamImage_semi_final.sprite = _Flags[12];
				break;
			case "Afghanistan":
				playerTeamImage_semi_final.sprite = _Flags[13];
				break;

		}
		switch (semi_image_opponentTeam.text) {
			case "India":
				OppoenentTeamImage_semi_final.sprite = _Flags[0];
				break;
			case "Australia":
				OppoenentTeamImage_semi_final.sprite = _Flags[1];
				break;
			case "New Zealand":
				OppoenentTeamImage_semi_final.sprite = _Flags[2];
				break;
			case "South Africa":
				OppoenentTeamImage_semi_final.sprite = _Flags[3];
				break;
			case "Pakistan":
				OppoenentTeamImage_semi_final.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				OppoenentTeamImage_semi_final.sprite = _Flags[5];
				break;
			case "England":
				OppoenentTeamImage_semi_final.sprite = _Flags[6];
				break;
			case "West Indies":
				OppoenentTeamImage_semi_final.sprite = _Flags[7];
				break;
			case "Bangladesh":
				OppoenentTeamImage_semi_final.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				OppoenentTeamImage_semi_final.sprite = _Flags[9];
				break;
			case "Ireland":
				OppoenentTeamImage_semi_final.sprite = _Flags[10];
				break;
			case "U.A.E":
				OppoenentTeamImage_semi_final.sprite = _Flags[11];
				break;
			case "Scotland":
				OppoenentTeamImage_semi_final.sprite = _Flags[12];
				break;
			case "Afghanistan":
				OppoenentTeamImage_semi_final.sprite = _Flags[13];
				break;

		}
		#endregion

		// Random.Range with int bounds leaves out the upper bound, so this gives 0 or 1: an even
		// chance for each team of the other semi-final.
		int tempFinalTeam = UnityEngine.Random.Range(0, 2);
		if (tempFinalTeam == 0) {
			PlayerPrefs.SetString("Tournament3 Final Opponent", PlayerPrefs.GetString("Tournament3 SemiFinal 2 Opponent"));
		} else {
			PlayerPrefs.SetString("Tournament3 Final Opponent", PlayerPrefs.GetString("Tournament3 SemiFinal 3 Opponent"));
		}

	}
	/// <summary>
	/// Shows the final panel for the player against the stored final opponent, and reuses the
	/// semi-final name labels and flag images.
	/// </summary>
	private void setupFinal() {
		// Clearing both flags stops them from being carried into the final.
		GameConstants.isSemiQualified = false;
		GameConstants.isKnockedFromSemis = false;
		mainObjectPanel.SetActive(false);
		semisFinalsPanel.SetActive(true);
		finalsPanel.SetActive(true);
		semisPanel.SetActive(false);
		int score = ScoreGeneratorScript._inst.GenerateScore();
		Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
		FinalTeam1.text = PlayerPrefs.GetString("PlayerTeam");
		FinalTeam2.text = PlayerPrefs.GetString("Tournament3 Final Opponent");

		Target_score.text = "Target Score:\n" + score + " in 10 overs";

		Semifinal_our_team_name.text = FinalTeam1.text;
		semifinal_opponent_team_name.text = FinalTeam2.text;

		// The final has only two teams, so the third and fourth rows are hidden.
		team_3_name.gameObject.SetActive(false);
		team_4_name.gameObject.SetActive(false);
		played_team_3.gameObject.SetActive(false);
		played_team_4.gameObject.SetActive(false);
		points_3.gameObject.SetActive(false);
		points_4.gameObject.SetActive(false);
		#region TOURNAMENT 3 FINAL FLAGS IMAGES
		switch (final_image_ourteam.text) {
			case "India":
				playerTeamImage_semi_final.sprite = _Flags[0];
				break;
			case "Australia":
				playerTeamImage_semi_final.sprite = _Flags[1];
				break;
			case "New Zealand":
				playerTeamImage_semi_final.sprite = _Flags[2];
				break;
			case "South Africa":
				playerTeamImage_semi_final.sprite = _Flags[3];
				break;
			case "Pakistan":
				playerTeamImage_semi_final.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				playerTeamImage_semi_final.sprite = _Flags[5];
				break;
			case "England":
				playerTeamImage_semi_final.sprite = _Flags[6];
				break;
			case "West Indies":
				playerTeamImage_semi_final.sprite = _Flags[7];
				break;
			case "Bangladesh":
				playerTeamImage_semi_final.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				playerTeamImage_semi_final.sprite = _Flags[9];
				break;
			case "Ireland":
				playerTeamImage_semi_final.sprite = _Flags[10];
				break;
			case "U.A.E":
				playerTeamImage_semi_final.sprite = _Flags[11];
				break;
			case "Scotland":
				playerTeamImage_semi_final.sprite = _Flags[12];
				break;
			case "Afghanistan":
				playerTeamImage_semi_final.sprite = _Flags[13];
				break;
		}
		switch (final_image_opponentteam.text) {
			case "India":
				OppoenentTeamImage_semi_final.sprite = _Flags[0];
				break;
			case "Australia":
				OppoenentTeamImage_semi_final.sprite = _Flags[1];
				break;
			case "New Zealand":
				OppoenentTeamImage_semi_final.sprite = _Flags[2];
				break;
			case "South Africa":
				OppoenentTeamImage_semi_final.sprite = _Flags[3];
				break;
			case "Pakistan":
				OppoenentTeamImage_semi_final.sprite = _Flags[4];
				break;
			case "Sri Lanka":
				OppoenentTeamImage_semi_final.sprite = _Flags[5];
				break;
			case "England":
				OppoenentTeamImage_semi_final.sprite = _Flags[6];
				break;
			case "West Indies":
				OppoenentTeamImage_semi_final.sprite = _Flags[7];
				break;
			case "Bangladesh":
				OppoenentTeamImage_semi_final.sprite = _Flags[8];
				break;
			case "Zimbabwe":
				OppoenentTeamImage_semi_final.sprite = _Flags[9];
				break;
			case "Ireland":
				OppoenentTeamImage_semi_final.sprite = _Flags[10];
				break;
			case "U.A.E":
				OppoenentTeamImage_semi_final.sprite = _Flags[11];
				break;
			case "Scotland":
				OppoenentTeamImage_semi_final.sprite = _Flags[12];
				break;
			case "Afghanistan":
				OppoenentTeamImage_semi_final.sprite = _Flags[13];
				break;

		}
		#endregion
		GameConstants.setOpponentColor(FinalTeam2.text);
		// Marks the final, which setAllTournamentPlayerPrefs resets when a new tournament starts.
		GameConstants.isFinal = true;
	}


	// Update is called once per frame
	void Update() {
		// Runs every frame and keeps the group markers hidden in every stage after the group
		// stage.
		if (GameConstants.currentRound == 2 || GameConstants.currentRound == 3 || GameConstants.currentRound == 4) {
			Group_A_text.SetActive(false);
			Group_A_arrow.SetActive(false);
			Group_B_arrow.SetActive(false);
			Group_B_text.SetActive(false);
		}
	}
}

/*
 * Runs an eight-team tournament mode. The player picks a team, plays two qualifier rounds of
 * league matches, and, if ranked in the top four, goes on to a semi final and a final. Progress is
 * kept in PlayerPrefs keys (team lists, points arrays, chosen opponents) and in static flags on
 * GameConstants, so loadExistingGame can rebuild the screens from stored state. nextOpponent is
 * called after each match: it awards points, advances GameConstants.matchesPlayed and
 * currentRound, and calls updatePointsTable, updatePoints2ndRound, setupSemis or setupFinal at
 * each stage boundary. continueClicked must run setPlayerTeam before setAllTournamentPlayerPrefs,
 * because the latter reads the chosen team name.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class Tournament4Script1 : TournamentScript
{
    public GameObject pointsTally1;
    public GameObject pointsTally2;
    public GameObject mainObjectPanel;
    public GameObject loseScreenPanel;
    public GameObject semisFinalsPanel;
    public GameObject semisPanel;
    public GameObject finalsPanel;
    public GameObject playBtnObject;

    public GameObject[] Tournament4TeamsObjects;
    public Text[] Tournament4PointsTeamsObjects;
    public Text[] Tournament4PointsPlayedObjects;
    public Text[] Tournament4PointsPointsObjects;
    public Text[] Tournament4Round2PointsTeamsObjects;
    public Text[] Tournament4Round2PointsPlayedObjects;
    public Text[] Tournament4Round2PointsPointsObjects;
    public Image managePanelFlagImage;

    public Text Tournament4PlayerText, Tournament4PlayerTeamText, Tournament4OpponentTeamText,MatchText;

    /// <summary>
    /// Never written in this class, so it holds zeros; it is stored as the starting "Opponent Teams
    /// Points" array. Eight slots, of which updatePointsTable reads the first seven.
    /// </summary>
    private int[] opponentPoints = new int[8];
    /// <summary>
    /// Stored as the starting "Opponent Teams Round 2 Points" array; updatePoints2ndRound reads
    /// only its first three slots.
    /// </summary>
    private int[] opponentRound2Points = new int[4];
    /// <summary>
    /// Indexed by the teamNo passed to playerTeam, which also indexes selected_patch and
    /// selected_text.
    /// </summary>
    private string[] tournament4Teams = { "Bangalore Blasters", "Delhi Fighters", "Chennai Strikers", "Kolkata Wildcats", "Mumbai Champions", "Rajasthan Warriors", "Punjab Lions", "Hyderabad Heroes" };
    /// <summary>
    /// Stays -1 until playerTeam runs; setPlayerTeam sets it to 0 if no team was picked.
    /// </summary>
    public int playerNo = -1;

    string[] nextRoundOpponents = new string[3];
    private OpponentTeams tempOpponent;
    /// <summary>
    /// Rebuilt by updatePointsTable and updatePoints2ndRound and replaced by a new sorted list each
    /// time, so its order is the current ranking.
    /// </summary>
    System.Collections.Generic.List<OpponentTeams> opponentTeamsList = new System.Collections.Generic.List<OpponentTeams>();
    System.Collections.Generic.List<OpponentTeams> opponent2TeamsList = new System.Collections.Generic.List<OpponentTeams>();
    System.Collections.Generic.List<string> tempTeamList = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Per-row buffers filled by updatePoints2ndRound and saved as the "Tournament4 Team ..."
    /// string arrays.
    /// </summary>
    string[] teamNames = new string[4];
    string[] teamMatches = new string[4];
    string[] teamPoints = new string[4];

    /// <summary>
    /// Set to true only in updatePoints2ndRound; nothing in this class resets it to false.
    /// </summary>
    public static bool isPlayerQualified;


	public Text  SemisTeam1, SemisTeam2, SemisTeam3, SemisTeam4;
	public Text  FinalTeam1, FinalTeam2;
	public Text  Tournament3PlayerText;

    public GameObject Team_selection_continue;

    public static Tournament4Script1 _inst;

    public Image[] selected_patch;
    public Text[] selected_text;

    private void Awake()
    {
        // Only the first instance to wake becomes _inst; later instances leave it unchanged.
        if (_inst == null)
        {
            _inst = this;
        }
    }

    // Use this for initialization
    void Start()
    {
        menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
        playerselectionscript = GameObject.Find("PlayerSelectionScript").GetComponent<PlayerSelectionScript>();
        opponentresultsscript = GetComponent<OpponentResultsScript>();
        setimageScript = GameObject.Find("SetImageScript").GetComponent<SetImageScript>();

        // The loop is bounded by selected_patch, so selected_text must have at least as many
        // entries. It paints every team button in the unselected style: dark blue patch with white
        // text.
        for(int i=0; i< selected_patch.Length; i++) {
            selected_text[i].color = Vector4.one;
            selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
        }
    }

    public override void playerTeam(int teamNo)
    {
        base.playerTeam(teamNo);
        // The name is held under a temporary key until continueClicked, where setPlayerTeam copies
        // it into "PlayerTeam".
        PlayerPrefs.SetString("PlayerTeamTemp", tournament4Teams[teamNo]);
        isPlayerTeamSelected = true;
        playerNo = teamNo;

         PlayerPrefs.SetInt("ourteam",playerNo);

        PlayerPrefs.Save();
        string[] eventParam = { "Team Name", tournament4Teams[teamNo] };
        FlurryHelper.LogEvent("Team Selected", eventParam);
        // All buttons are reset first so that only the latest pick stays highlighted. The chosen
        // one then gets a green patch and dark text.
        for (int i = 0; i < selected_patch.Length; i++) {
            selected_text[i].color = Vector4.one;
            selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
        }
        selected_patch[teamNo].color = new Color(0, 0.98f, 0.06f, 1);
        selected_text[teamNo].color = new Color(0.05f, 0.2f, 0.32f, 1);

        Team_selection_continue.SetActive(true);
    }

    public override void continueClicked()
    {
        GameConstants.isKnockedOut = false;
        // Order matters here. setPlayerTeam writes "PlayerTeam", setAllTournamentPlayerPrefs then
        // reads that name and writes the team list and zeroed points, and updatePointsTable reads
        // those arrays.
        PlayerPrefs.SetString("Tournament in Progress", GameConstants.currentTournament);
        PlayerPrefs.SetInt("ongoing series four", 1);
        menuvisibilityscript.teamSelectionContinueButton.SetActive(false);
        setPlayerTeam();
        setAllTournamentPlayerPrefs();
        assignPlayerProfile();
        menuvisibilityscript.preMatchScreenVisiblity();
        updatePointsTable();
        updatePointsTableText();
        mainObjectPanel.SetActive(true);
        loseScreenPanel.SetActive(false);
        MatchText.text = "QUALIFIER 1";
        menuvisibilityscript.matchPlayBtn.SetActive(true);
    }

    public override void nextOpponent()
    {
        // The references are looked up again here rather than reusing the ones from Start.
        opponentresultsscript = GetComponent<OpponentResultsScript>();
        menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();

        // Round 1 is the first qualifier: four matches against opponents at indices 0 to 3 of the
        // stored team list.
        if (GameConstants.currentRound == 1)
        {
            MatchText.text = "QUALIFIER 1";
            opponentresultsscript.opponentTeams();
            // A win gives the player 3 points and the opponent 1. A loss still gives the player 1
            // and the opponent 3. currentTeam indexes "Opponent Teams Points", matching the
            // opponent's position in "Current Tournament Teams".
            if (GameConstants.isWin)
            {
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 3);

                int[] tempPointsArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempPointsArray[currentTeam] = tempPointsArray[currentTeam] + 1;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempPointsArray);
            }
            else
            {
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 1);
                int[] tempPointsArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempPointsArray[currentTeam] = tempPointsArray[currentTeam] + 3;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempPointsArray);

            }

            currentTeam++;
            GameConstants.matchesPlayed++;

            if (GameConstants.matchesPlayed <= 3)
            {
                updatePointsTable();
                updatePointsTableText();
            }
           
            // After the fourth match, the counters reset and round 2 starts. The table is
            // refreshed with matchesPlayed at 0, so the next opponent shown is index 0 again.
            if (GameConstants.matchesPlayed == 4)
            {
                GameConstants.matchesPlayed = 0;
                opponentTeamsList.Clear();
                currentTeam = 0;
                updatePointsTable();
                updatePointsTableText();
                GameConstants.currentRound = 2;
                MatchText.text = "QUALIFIER 2";
            }
        }
        else if (GameConstants.currentRound == 2)
        {
            MatchText.text = "QUALIFIER 2";
            opponentresultsscript.opponentTeams();
            if (GameConstants.isWin)
            {
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 3);

                int[] tempPointsArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempPointsArray[currentTeam] = tempPointsArray[currentTeam] + 1;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempPointsArray);
            }
            else
            {
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 1);
                int[] tempPointsArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempPointsArray[currentTeam] = tempPointsArray[currentTeam] + 3;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempPointsArray);

            }
            currentTeam++;
            GameConstants.matchesPlayed++;

            if (GameConstants.matchesPlayed <= 1)
            {
                updatePointsTable();
                updatePointsTableText();
            }
            if (GameConstants.matchesPlayed == 2)
            {
                updatePointsTable();
                // updatePointsTable stores the top four names minus the player. It holds exactly
                // three only when the player finished in the top four. Otherwise four names are
                // stored and the player is knocked out.
                if (PlayerPrefsX.GetStringArray("Tournament4 2nd Round Opponents").Length == 3)
                {
                    GameConstants.matchesPlayed = 0;
                    opponentTeamsList.Clear();
                    currentTeam = 0;
                    // Player points restart at 0 for the knockout table that updatePoints2ndRound
                    // builds from the round 2 points array.
                    PlayerPrefs.SetInt("Player Points", 0);
                    updatePoints2ndRound();
                    updatePointsText2ndRound();
                    GameConstants.currentRound = 3;
                    setupSemis();
                    MatchText.text = "SEMI FINAL";
                }
                else
                {
                    GameConstants.isKnockedOut = true;

                    menuvisibilityscript.backBtn.SetActive(false);
                    playBtnObject.SetActive(false);
                    mainObjectPanel.SetActive(false);
                    loseScreenPanel.SetActive(true);
                }
            }
        }
        else if (GameConstants.currentRound == 3)
        {
            GameConstants.matchesPlayed++;
            if (!GameConstants.isFinal && GameConstants.matchesPlayed <= 1)
            {
                if (GameConstants.isSemiQualified)
                {
                    MatchText.text = "SEMI FINAL";
					GameConstants.matchesPlayed++;
                }
                else
                {
                    // If the player did not qualify, matchesPlayed stays at 1, so neither branch
                    // below fires and only the lose screen is shown.
                    GameConstants.isKnockedOut = true;

                    menuvisibilityscript.backBtn.SetActive(false);
                    playBtnObject.SetActive(false);
                    mainObjectPanel.SetActive(false);
                    loseScreenPanel.SetActive(true);
                }
            }

            if (GameConstants.matchesPlayed > 1 && !GameConstants.isKnockedFromSemis)
            {
                MatchText.text = "FINAL MATCH";
                GameConstants.matchesPlayed = -1;
                // updatePoints2ndRound overwrites "Tournament4 Final Opponent" with whoever ranks
                // in its top two, so the value picked in setupSemis is saved here and written back
                // afterwards.
                string finalOpponent = PlayerPrefs.GetString("Tournament4 Final Opponent"); // the one chosen with the semi finals (setupSemis)
                updatePoints2ndRound();
                PlayerPrefs.SetString("Tournament4 Final Opponent", finalOpponent);
                // Round 4 has no branch in this method, so later calls to nextOpponent change
                // nothing once the final is set up.
                GameConstants.currentRound = 4;
                setupFinal();
            }
            else if (GameConstants.matchesPlayed > 1 && GameConstants.isKnockedFromSemis)
            {
                GameConstants.isKnockedFromSemis = false;
                GameConstants.isSemiQualified = false;
                GameConstants.isKnockedOut = true;

                menuvisibilityscript.backBtn.SetActive(false);
                playBtnObject.SetActive(false);
                mainObjectPanel.SetActive(false);
                loseScreenPanel.SetActive(true);
            }
        }
    }
    public void showPlayerTeamScreen()
    {
        // Records the screen switch, refreshes the player list, and sets the flag from the stored
        // "PlayerTeam" name.
        GameConstants.currentAndPreviousScreen(ScreensEnum.BookieScreen, ScreensEnum.PreMatchSelectionScreen);
        playerselectionscript.SetPlayers();
        managePanelFlagImage.sprite = setTeamFlag(PlayerPrefs.GetString("PlayerTeam"));
        setimageScript.getImages();
    }

    public override void selectOpponent() {
        base.selectOpponent();
        // Slot 0 always shows the player's team; slots 1 to 7 show entries 0 to 6 of the stored
        // opponent list, which must hold at least seven names.
        Text tx = Tournament4TeamsObjects[0].GetComponentInChildren<Text>();
        tx.text = PlayerPrefs.GetString("PlayerTeam");
        for (int i = 1; i < 8; i++)
        {
            Text tx1 = Tournament4TeamsObjects[i].GetComponentInChildren<Text>();
            tx1.text = PlayerPrefsX.GetStringArray("Current Tournament Teams")[i - 1];
        }
    }

    public void updatePointsTable()
    {
        int playerTeamNumber = 0;
        opponentTeamsList.Clear();

        // Seven opponent rows (indices 0 to 6) come from the stored lists, and then the player is
        // added as the eighth row.
        for (int i = 0; i < tournament4Teams.Length - 1; i++)
        {
            tempOpponent = new OpponentTeams();

            tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Current Tournament Teams")[i];
            tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent Teams Points")[i];
            opponentTeamsList.Add(tempOpponent);
        }

        tempOpponent = new OpponentTeams();

        tempOpponent.TeamName = PlayerPrefs.GetString("PlayerTeam");
        tempOpponent.TeamPoints = PlayerPrefs.GetInt("Player Points");
        opponentTeamsList.Add(tempOpponent);

        // Ranking is by points, highest first, with ties broken by name in alphabetical order.
        // Example: totals of 9, 7 and 7 rank the 9 first, then the two 7s by name.
        opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();
        tempTeamList.Clear();
        // The first four ranked names, minus the player, become the knockout opponents. That gives
        // three names if the player is in the top four, and four if not.
        for (int i = 0; i < 4; i++)
        {
            if (opponentTeamsList[i].TeamName != PlayerPrefs.GetString("PlayerTeam"))
            {
                tempTeamList.Add(opponentTeamsList[i].TeamName);
            }
        }
        PlayerPrefsX.SetStringArray("Tournament4 2nd Round Opponents", tempTeamList.ToArray());
        GameConstants.isSemiQualified = false;
        // isSemiQualified ends true only when the player's name is among ranks 0 to 3.
        // playerTeamNumber stays 0 when it is not.
        for (int i = 0; i <= 3; i++)
        {
            if (opponentTeamsList[i].TeamName == PlayerPrefs.GetString("PlayerTeam"))
            {
                playerTeamNumber = i;
				GameConstants.isSemiQualified = true;
            }
			else if (!GameConstants.isSemiQualified)
            {
				GameConstants.isSemiQualified = false;
            }
        }
        // Must run after the sort, since arrangeTeamsForSemis reads the ranked list by position.
        arrangeTeamsForSemis(playerTeamNumber);

        Tournament4PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");

        for (int i = 0; i < 8; i++)
        {

            Tournament4PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;

        }
        // Every row's played column shows the same global matchesPlayed value, not a per-team
        // count.
        for (int i = 0; i < 8; i++)
        {



            Tournament4PointsPlayedObjects[i].text = GameConstants.matchesPlayed.ToString();
            Tournament4PointsPointsObjects[i].text = opponentTeamsList[i].TeamPoints.ToString();
        }
    }

    /// <summary>
    /// Seeds the semis as rank 0 against rank 3 and rank 1 against rank 2. The first key holds the
    /// player's opponent, and keys 2 and 3 hold the other pair. Example: player at rank 1 meets
    /// rank 2, while ranks 0 and 3 form the other semi.
    /// </summary>
    private void arrangeTeamsForSemis(int playerteamnumber)
    {
        if (playerteamnumber == 0)
        {
            PlayerPrefs.SetString("Tournament4 SemiFinal Opponent", opponentTeamsList[3].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);
        }
        if (playerteamnumber == 1)
        {
            PlayerPrefs.SetString("Tournament4 SemiFinal Opponent", opponentTeamsList[2].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
        }
        if (playerteamnumber == 2)
        {
            PlayerPrefs.SetString("Tournament4 SemiFinal Opponent", opponentTeamsList[1].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);
        }
        if (playerteamnumber == 3)
        {
            PlayerPrefs.SetString("Tournament4 SemiFinal Opponent", opponentTeamsList[0].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
            PlayerPrefs.SetString("Tournament4 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);
        }
    }

    private void updatePointsTableText()
    {
        // matchesPlayed also serves as the index of the next opponent in "Current Tournament
        // Teams", so the shown opponent follows the match count.
        if (TournamentScript.currentMatch != 8)
        {
            Tournament4PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
            Tournament4PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");
            Tournament4OpponentTeamText.text = PlayerPrefsX.GetStringArray("Current Tournament Teams")[GameConstants.matchesPlayed];
            GameConstants.setOpponentColor2(Tournament4OpponentTeamText.text);
            ScoreGeneratorScript._inst.GenerateScore();
            OpponentTextScript.callEnable = true;
        }
    }

    /// <summary>
    /// Builds a four-row table from the three knockout opponents and their round 2 points, plus the
    /// player's current points, sorted the same way as updatePointsTable.
    /// </summary>
    private void updatePoints2ndRound()
    {
        opponentTeamsList.Clear();
        for (int i = 0; i < 3; i++)
        {
            tempOpponent = new OpponentTeams();

            tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Tournament4 2nd Round Opponents")[i];
            tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent Teams Round 2 Points")[i];
            opponentTeamsList.Add(tempOpponent);
        }

        tempOpponent = new OpponentTeams();

        tempOpponent.TeamName = PlayerPrefs.GetString("PlayerTeam");
        tempOpponent.TeamPoints = PlayerPrefs.GetInt("Player Points");
        opponentTeamsList.Add(tempOpponent);

        opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints).ThenBy(p => p.TeamName).ToList();

        // Looks at the top two rows. The non-player team last written becomes "Tournament4 Final
        // Opponent", and a player in the top two sets isPlayerQualified.
        for (int i = 0; i <= 1; i++)
        {
            if (opponentTeamsList[i].TeamName != PlayerPrefs.GetString("PlayerTeam"))
            {
                PlayerPrefs.SetString("Tournament4 Final Opponent", opponentTeamsList[i].TeamName);
            }
            else
            {
                isPlayerQualified = true;
            }
        }

        Tournament4Round2PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
        for (int i = 0; i < 4; i++)
        {

            Tournament4Round2PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
            Tournament4Round2PointsPlayedObjects[i].text = GameConstants.matchesPlayed.ToString();
            Tournament4Round2PointsPointsObjects[i].text = opponentTeamsList[i].TeamPoints.ToString();

            teamNames[i] = opponentTeamsList[i].TeamName;
            teamMatches[i] = GameConstants.matchesPlayed.ToString();
            teamPoints[i] = opponentTeamsList[i].TeamPoints.ToString();
        }
        // The four rows are also saved as string arrays, in ranked order.
        PlayerPrefsX.SetStringArray("Tournament4 Team Names", teamNames);
        PlayerPrefsX.SetStringArray("Tournament4 Team Matches", teamMatches);
        PlayerPrefsX.SetStringArray("Tournament4 Team Points", teamPoints);
    }

    private void updatePointsText2ndRound()
    {
        // The opponent shown is entry matchesPlayed of the three knockout opponents, so
        // matchesPlayed must be 0 to 2 here.
        if (GameConstants.matchesPlayed != 3)
        {
            Tournament4PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
            Tournament4PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");
            Tournament4OpponentTeamText.text = PlayerPrefsX.GetStringArray("Tournament4 2nd Round Opponents")[GameConstants.matchesPlayed];
            ScoreGeneratorScript._inst.GenerateScore();
            OpponentTextScript.callEnable = true;
            GameConstants.setOpponentColor2(Tournament4OpponentTeamText.text);
        }
    }

    /// <summary>
    /// Rebuilds the screen for whichever round GameConstants.currentRound holds. Rounds 1 and 2
    /// recompute the table from stored points. Round 3 calls setupSemis, which picks the final
    /// opponent at random again.
    /// </summary>
    public override void loadExistingGame()
    {
        if (GameConstants.currentRound == 1)
        {
            opponentTeamsList.Clear();
            opponent2TeamsList.Clear();
            updatePointsTable();
            updatePointsTableText();
        }
        if (GameConstants.currentRound == 2)
        {
            opponentTeamsList.Clear();
            opponent2TeamsList.Clear();
            MatchText.text = "QUALIFIER 2";
            updatePointsTable();
            updatePointsTableText();
        }
        if (GameConstants.currentRound == 3)
        {
			MatchText.text = "SEMI FINAL";
            setupSemis();
        }
        if (GameConstants.currentRound == 4)
        {
			MatchText.text = "FINAL MATCH";
            setupFinal();
        }
    }

    public override void setPlayerTeam()
    {
        // With no team picked, the first team in the list is used and playerNo is set to 0 to
        // match it.
        if (!isPlayerTeamSelected)
        {
            PlayerPrefs.SetString("PlayerTeam", "Bangalore Blasters");
            playerNo = 0;
        }
        else
        {
            PlayerPrefs.SetString("PlayerTeam", PlayerPrefs.GetString("PlayerTeamTemp"));
        }
        GameConstants.MyTeamID = playerNo;
    }

    /// <summary>
    /// Resets all tournament flags and counters to the start of round 1, and stores the full team
    /// list and zeroed points arrays.
    /// </summary>
    public override void setAllTournamentPlayerPrefs()
    {
        GameConstants.isFinal = false;
        GameConstants.isSemiQualified = false;
        GameConstants.isKnockedFromSemis = false;
        currentTeam = 0;
        GameConstants.isNextOpponentRan = false;
        GameConstants.matchesPlayed = 0;
        GameConstants.currentRound = 1;
        PlayerPrefs.SetInt("Player Points", 0);
        PlayerPrefsX.SetStringArray("Current Tournament Teams", tournament4Teams);
        string[] temp = PlayerPrefsX.GetStringArray("Current Tournament Teams");

        // Needs "PlayerTeam" to be set already, which continueClicked does by calling
        // setPlayerTeam first.
        removeEntry(temp, PlayerPrefs.GetString("PlayerTeam"));
        PlayerPrefsX.SetIntArray("Opponent Teams Points", opponentPoints);
        PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", opponentRound2Points);
        // The stored round comes from TournamentScript.currentRound, not from
        // GameConstants.currentRound, which is set just above.
        PlayerPrefs.SetInt("Tournament Current Round", TournamentScript.currentRound);
        PlayerPrefs.SetInt("Tournament Current Match", GameConstants.matchesPlayed);
    }

    /// <summary>
    /// Fills the four semi final labels from the keys written by arrangeTeamsForSemis. The player
    /// is always the first team, and their opponent's colour is applied.
    /// </summary>
    private void setupSemis()
    {
        Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
        SemisTeam1.text = PlayerPrefs.GetString("PlayerTeam");
		SemisTeam2.text = PlayerPrefs.GetString("Tournament4 SemiFinal Opponent");
		SemisTeam3.text = PlayerPrefs.GetString("Tournament4 SemiFinal 2 Opponent");
		SemisTeam4.text = PlayerPrefs.GetString("Tournament4 SemiFinal 3 Opponent");
		GameConstants.setOpponentColor2( SemisTeam2.text);
        ScoreGeneratorScript._inst.GenerateScore();
        OpponentTextScript.callEnable = true;
        // Random.Range with integer bounds excludes the upper bound, so this is 0 or 1. Each of
        // the other two semi finalists is chosen as the final opponent half the time.
        int randomInt = Random.Range(0, 2);
        if (randomInt == 0)
        {
            PlayerPrefs.SetString("Tournament4 Final Opponent", PlayerPrefs.GetString("Tournament4 SemiFinal 2 Opponent"));
        }
        else
        {
            PlayerPrefs.SetString("Tournament4 Final Opponent", PlayerPrefs.GetString("Tournament4 SemiFinal 3 Opponent"));
        }
    }

    /// <summary>
    /// Clears the semi flags and sets isFinal. In nextOpponent, isFinal blocks the semi
    /// qualification check from running again.
    /// </summary>
    private void setupFinal()
    {
        GameConstants.isSemiQualified = false;
        GameConstants.isKnockedFromSemis = false;
        Tournament3PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
        FinalTeam1.text = PlayerPrefs.GetString("PlayerTeam");
        FinalTeam1.color = Color.yellow;
        FinalTeam2.text = PlayerPrefs.GetString("Tournament4 Final Opponent");
        GameConstants.setOpponentColor2(FinalTeam2.text);
        GameConstants.isFinal = true;
        ScoreGeneratorScript._inst.GenerateScore();
        OpponentTextScript.callEnable = true;
    }
}

/*
 * Runs a three-team cricket tournament: the player picks a team from fourteen, then two opponents
 * (by hand or at random), plays each opponent twice in a league round, and reaches a final only by
 * finishing in the top two. Tournament state lives in PlayerPrefs and GameConstants, so
 * continueClicked must run on both selection screens before nextOpponent or loadExistingGame are
 * used. After each result, nextOpponent updates the stored points and calls updatePointsTable,
 * which sorts the standings, saves them and picks the final-round opponents. updatePointsTableText
 * and setupFinal then show the next match with its flags and start score generation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills in the tournament-specific steps of TournamentScript for this fourteen-team, three-nation
/// format. The toggle, highlight and flag arrays all share the index order of tournament1Teams.
/// </summary>
public class Tournament1Script : TournamentScript
{
    /// <summary>
    /// Indexes into tournament1Teams of the first and second chosen opponents; -1 means that slot
    /// is empty.
    /// </summary>
    public int tempNo = -1;
    public int temp2No = -1;
    /// <summary>
    /// Index of the player's team in tournament1Teams. setPlayerTeam sets it to 0 when no team was
    /// picked, and it is also saved as GameConstants.MyCountryID.
    /// </summary>
    public int playerNo = -1;
    /// <summary>
    /// Starting points written to "Opponent Teams Points" when the tournament begins. Only entries
    /// 0 and 1 are read afterwards, one per opponent.
    /// </summary>
    public int[] opponentPoints = new int[3];

    /// <summary>
    /// Three-row buffers for the sorted standings, saved to PlayerPrefs so setupFinal can rebuild
    /// the table without recomputing it.
    /// </summary>
    private string[] teamNames = new string[3];
    private string[] teamMatches = new string[3];
    private string[] teamPoints = new string[3];
    /// <summary>
    /// Standings for all three teams, rebuilt and re-sorted on every updatePointsTable call.
    /// </summary>
    public List<OpponentTeams> opponentTeamsList = new List<OpponentTeams>();
    /// <summary>
    /// Round-one schedule in play order, opponent A, B, A, B; updatePointsTableText indexes it by
    /// matchesPlayed.
    /// </summary>
    public List<string> opponentTeamMatchesList = new List<string>();
    /// <summary>
    /// Teams other than the player among the top two of the standings; its length decides between
    /// the final and elimination.
    /// </summary>
    public List<string> tempTeamList = new List<string>();

    public GameObject mainObjectPanel, loseScreenPanel, playBtnObject;
    public string[] opponentTeamForMatches = new string[5];

    /// <summary>
    /// Order matters: a team's index here is also its toggle index in Tournament1TeamsObjects and
    /// its flag index in _Flags.
    /// </summary>
    public string[] tournament1Teams = new string[]
    {"India",
    "Australia",
    "New Zealand",
    "South Africa",
    "Pakistan",
    "Sri Lanka",
    "England",
    "West Indies",
    "Bangladesh",
    "Zimbabwe",
    "Ireland",
    "U.A.E",
    "Scotland",
    "Afghanistan",
    };



    /// <summary>
    /// One entry per team, the same length as tournament1Teams; the Toggle is looked up on a parent
    /// of each object.
    /// </summary>
    public GameObject[] Tournament1TeamsObjects;
    public Text[] Tournament1PointsTeamsObjects;
    public Text[] Tournament1PointsPlayedObjects;
    public Text[] Tournament1PointsPointsObjects;


    /// <summary>
    /// For each standings row, the player's row shows the _blue texts and the green panel, and
    /// every other row shows the plain texts and the blue panel.
    /// </summary>
    public GameObject[] Panel_blue;
    public Text[] Tournament1PointsTeamsObjects_blue;
    public Text[] Tournament1PointsPlayedObjects_blue;
    public Text[] Tournament1PointsPointsObjects_blue;

    public GameObject[] Panel_green;
    public Text Tournament1PlayerText, Tournament1PlayerTeamText, Tournament1OpponentTeamText;
    public Text MatchText;

    public OpponentTeams tempOpponent;
    Image test;
    /// <summary>
    /// Set by the first instance to be enabled; later instances do not replace it.
    /// </summary>
    public static Tournament1Script _inst;

    public GameObject playerSelectionLabel, opponentSelectionLabel;
    public GameObject reselectPopup;

    public GameObject Select_opponents_down;
    /// <summary>
    /// Flag sprites in tournament1Teams order, so the flag switches map a name at index n to
    /// _Flags[n].
    /// </summary>
    public Sprite[] _Flags;
    public Image playerTeamImage, OpponentTeamImage;

    /// <summary>
    /// Highlight widgets per team, indexed like tournament1Teams. Green marks a chosen team and the
    /// dark blue colour marks an unchosen one.
    /// </summary>
    public Image[] selected_circle, selected_patch;
    public Text[] selected_text;

    public Text Select2Text;

    public int opponentCounter;
    /// <summary>
    /// Track how many opponents have been picked on the opponent screen. Only reselectPopupFunc
    /// clears them.
    /// </summary>
    public bool isOpponent1Selected, isOpponent2Selected;

    /// <summary>
    /// True only while reselectPopupFunc is switching the opponent toggles off, and false again
    /// straight after.
    /// </summary>
    public bool isTurnedOff;
    public int opponentSelected;
    /// <summary>
    /// Registers the static instance on enable so other scripts can reach it before Start has run.
    /// </summary>
    void OnEnable()
    {
        if (_inst == null)
        {
            _inst = this;
        }
    }
    /// <summary>
    /// Hides the reselect popup, finds the menu and player-selection scripts by object name, and
    /// starts every team in the unselected style.
    /// </summary>
    void Start()
    {
        reselectPopup.SetActive(false);
        menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
        playerselectionscript = GameObject.Find("PlayerSelectionScript").GetComponent<PlayerSelectionScript>();
        opponentresultsscript = GetComponent<OpponentResultsScript>();
        
        for (int i = 0; i < selected_circle.Length; i++)
        {
            // Vector4.one converts to white, so unselected team names show as white text on a dark
            // blue circle and patch.
            selected_text[i].color = Vector4.one;
            selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f);
            selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f);
        }
    }

    /// <summary>
    /// Flashes Select_opponents_down on and off every 0.25 seconds, about 1.5 seconds in all. It
    /// shows the object four times and hides it three times, so it ends visible.
    /// </summary>
    IEnumerator Blinker()
    {
        Select_opponents_down.SetActive(true);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(false);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(true);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(false);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(true);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(false);

        yield return new WaitForSeconds(.25f);
        Select_opponents_down.SetActive(true);
    }
    //-------------Player Selection Begin----------
    override public void playerTeam(int teamNo)
    {
        // Clicks on teams that are locked (the player's team or an opponent already chosen) are
        // ignored entirely.
        if (Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().IsInteractable())
        {
            if (GameConstants.currentScreen == ScreensEnum.PlayerSelectionScreen)
            {
                base.playerTeam(teamNo);

                // Stores the choice under a temporary key, which setPlayerTeam copies to
                // "PlayerTeam". The method ends by calling continueClicked, so a single click
                // moves straight on to opponent selection.
                PlayerPrefs.SetString("PlayerTeamTemp", tournament1Teams[teamNo]);
                isPlayerTeamSelected = true;
                playerNo = teamNo;
                string[] eventParams = { "Team Name", tournament1Teams[teamNo] };
                FlurryHelper.LogEvent("Team Selected", eventParams);
                MenuVisibilityScript.instance.RandomOpponentButton.SetActive(true);

                // Stopping by name before starting again means that a quick second click restarts
                // the flash instead of running two flashes at once.
                StopCoroutine("Blinker");
                StartCoroutine("Blinker");

                //Highlight----------------------------------//
                for (int i = 0; i < selected_circle.Length; i++)
                {
                    // Clears every highlight first so only the newly clicked team shows green.
                    selected_text[i].color = Vector4.one;
                    selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f);
                    selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f);
                }

                selected_circle[teamNo].color = new Color(0f, 0.98f, 0.06f);
                selected_patch[teamNo].color = new Color(0f, 0.98f, 0.06f);
                selected_text[teamNo].color = new Color(0.05f, 0.2f, 0.32f);
                //-------------------------------------------//
                continueClicked();
            }

            else if (GameConstants.currentScreen == ScreensEnum.OpponentSelectionScreen)
            {
                // The first pick fills tempNo, the second fills temp2No, and a third pick opens
                // the reselect popup.
                if (!isOpponent1Selected)
                {
                    isOpponent1Selected = true;
                    // Locking the toggle and moving it out of the shared group keeps it switched
                    // on when the next team is toggled.
                    Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().interactable = false;
                    Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().group = tempToggleGroup2;
                    tempNo = teamNo;
                    //Highlight----------------------------------//
                    for (int i = 0; i < selected_circle.Length; i++)
                    {
                        // Skips the player's team so its highlight stays on while the opponent
                        // highlight moves.
                        if (i != playerNo)
                        {
                            selected_text[i].color = Vector4.one;
                            selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f);
                            selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f);
                        }
                    }

                    selected_circle[teamNo].color = new Color(0f, 0.98f, 0.06f);
                    selected_patch[teamNo].color = new Color(0f, 0.98f, 0.06f);
                    selected_text[teamNo].color = new Color(0.05f, 0.2f, 0.32f);
                    //-------------------------------------------//
                }
                else
                {
                    if (!isOpponent2Selected)
                    {
                        // With both opponents chosen, the continue button replaces the
                        // random-opponent button.
                        MenuVisibilityScript.instance.teamSelectionContinueButton.SetActive(true);
                        MenuVisibilityScript.instance.RandomOpponentButton.SetActive(false);
                        isOpponent2Selected = true;
                        Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().interactable = false;

                        Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().group = tempToggleGroup3;
                       
                        temp2No = teamNo;
                        //Highlight----------------------------------//
                        for (int i = 0; i < selected_circle.Length; i++)
                        {
                            // Keeps the player's team and the first opponent highlighted while the
                            // second opponent is highlighted.
                            if (i != playerNo && i != tempNo)
                            {
                                selected_text[i].color = Vector4.one;
                                selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f);
                                selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f);
                            }
                        }

                        selected_circle[teamNo].color = new Color(0f, 0.98f, 0.06f);
                        selected_patch[teamNo].color = new Color(0f, 0.98f, 0.06f);
                        selected_text[teamNo].color = new Color(0.05f, 0.2f, 0.32f);
                        //-------------------------------------------//
                    }
                    else
                    {
                        // A third choice is refused: the toggle is switched back off and the
                        // player is asked whether to choose again.
                        Tournament1TeamsObjects[teamNo].GetComponentInParent<Toggle>().isOn = false;
                        reselectPopup.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Acts only on the value "reselect"; any other value leaves the popup and the selections as
    /// they are.
    /// </summary>
    public void reselectPopupFunc(string value)
    {
        if (value == "reselect")
        {
			reselectPopup.SetActive (false);
			// Returns opponent selection to its starting state, with no opponents picked and both
			// indexes at -1.
			isOpponent1Selected = false;
			isOpponent2Selected = false;
            isTurnedOff = true;
            opponentCounter = 0;
            tempNo = -1;
            temp2No = -1;


			// Fourteen is the team count. Every toggle except the player's becomes clickable
			// again, rejoins the original group and is switched off.
			for (int i = 0; i < 14; i++) {
				if (i != playerNo)
				{
                    Toggle tempToggle = Tournament1TeamsObjects[i].GetComponentInParent<Toggle>();
                    tempToggle.interactable = true;
                    tempToggle.group = orignalToggleGroup;
                    tempToggle.isOn = false;
				}
			}
            // Cleared again once the toggles are reset, so later toggle changes count as normal.
            isTurnedOff = false;
            for (int i = 0; i < selected_circle.Length; i++)
            {
                if (i != playerNo)
                {
                    selected_text[i].color = Vector4.one;
                    selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f);
                    selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f);
                }
            }

			// The continue button reappears only after two opponents are picked again in
			// playerTeam.
			MenuVisibilityScript.instance.teamSelectionContinueButton.SetActive(false);
            MenuVisibilityScript.instance.RandomOpponentButton.SetActive(true);
		}
    }

    /// <summary>
    /// Unlocks all fourteen team toggles, including the player's, and returns them to the original
    /// group switched off.
    /// </summary>
    override public  void resetEverything()
    {

        for (int i = 0; i < 14; i++)
        {
            Toggle tempToggle = Tournament1TeamsObjects[i].GetComponentInParent<Toggle>();

            tempToggle.isOn = false;
            tempToggle.group = orignalToggleGroup;
            tempToggle.interactable = true;
        }
    }

    /// <summary>
    /// On the player screen, fixes the player's team and moves to opponent selection. On the
    /// opponent screen, fixes the two opponents, clears the points and schedule, and shows the
    /// first match.
    /// </summary>
    public override void continueClicked()
    {
        if (GameConstants.currentScreen == ScreensEnum.PlayerSelectionScreen)
        {
            // Clears knockout and semi-final flags that may be left over from an earlier
            // tournament.
            GameConstants.istempTournament = true;
            GameConstants.isKnockedOut = false;
            GameConstants.isNextOpponentRan = false;
            GameConstants.isSemiQualified = false;
            GameConstants.isKnockedFromSemis = false;
            setPlayerTeam();

            //---Remove player team after selecting-----

            string[] tempArray = PlayerPrefsX.GetStringArray("Current Tournament Teams");
            removeEntry(tempArray, PlayerPrefs.GetString("PlayerTeam"));

            for (int i = 0; i < 14; i++)
            {
                // Finds the player's team by name, then leaves its toggle on and locked in its own
                // group so it cannot be picked as an opponent.
                if (PlayerPrefs.GetString("PlayerTeam") == tournament1Teams[i])
                {
                    Toggle tempToggle = Tournament1TeamsObjects[i].GetComponentInParent<Toggle>();
                    Tournament1TeamsObjects[i].GetComponentInChildren<Text>().color = new Color(0.05f, 0.2f, 0.32f);

                    tempToggle.isOn = true;
                    tempToggle.interactable = false;
                    tempToggle.group = tempToggleGroup1;
                }
            }
            //-------------------Assigning player to profile with team selection
            assignPlayerProfile();
            //-----ScreenNo----
            GameConstants.currentAndPreviousScreen(ScreensEnum.OpponentSelectionScreen, ScreensEnum.PlayerSelectionScreen);
            // Switches the heading from player selection to opponent selection.
            playerSelectionLabel.SetActive(false);
            opponentSelectionLabel.SetActive(true);

        }
        else if (GameConstants.currentScreen == ScreensEnum.OpponentSelectionScreen)
        {
            FlurryHelper.LogEvent("TS - Select Opponents");
            // If fewer than two opponents were picked, autoSelectTeam replaces both choices with
            // random ones, including one already picked.
            if (!isOpponent1Selected || !isOpponent2Selected)
                autoSelectTeam();
            else
            {
                // Both picks were made by hand, so they are stored in the order picked, first
                // opponent then second.
                string[] TempTeams = new string[2];
                TempTeams[0] = tournament1Teams[tempNo];
                TempTeams[1] = tournament1Teams[temp2No];

                PlayerPrefsX.SetStringArray("Current Tournament Teams", TempTeams);
            }

            menuvisibilityscript.matchPlayBtn.SetActive(true);
            menuvisibilityscript.teamSelectionContinueButton.SetActive(false);
            reselectPopup.SetActive(false);
            // Marks a tournament as in progress and starts the player on 0 points and the
            // opponents on the opponentPoints values.
            PlayerPrefs.SetString("Tournament in Progress", GameConstants.currentTournament);
            PlayerPrefs.SetInt("ongoing series one", 1);
            GameConstants.istempTournament = false;
            PlayerPrefs.SetInt("Player Points", 0);
            PlayerPrefsX.SetIntArray("Opponent Teams Points", opponentPoints);
            menuvisibilityscript.preMatchScreenVisiblity();

            opponentTeamMatchesList.Clear();
            // Two passes over the two saved opponents give the schedule A, B, A, B.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    opponentTeamMatchesList.Add(PlayerPrefsX.GetStringArray("Current Tournament Teams")[j]);
                }
            }
            // currentTeam indexes the opponent being played: 0 for the first and 1 for the second.
            currentTeam = 0;
            GameConstants.matchesPlayed = 0;
            GameConstants.currentRound = 1;
            GameConstants.isFinal = false;
            // updatePointsTable must run before updatePointsTableText, and "Tournament Matches"
            // must be saved first, because the text method reads the schedule back from
            // PlayerPrefs.
            updatePointsTable();
            mainObjectPanel.SetActive(true);
            loseScreenPanel.SetActive(false);
            PlayerPrefsX.SetStringArray("Tournament Matches", opponentTeamMatchesList.ToArray());
            updatePointsTableText();
        }



    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so this returns a team index from 0 to 13.
    /// </summary>
    public int randomizeNumber()
    {
        return UnityEngine.Random.Range(0, 14);
    }

    /// <summary>
    /// Draws two distinct opponent indexes that also differ from playerNo, and saves their names as
    /// "Current Tournament Teams".
    /// </summary>
    public void autoSelectTeam()
    {
        string[] temp = new string[2];

        tempNo = randomizeNumber();
        // The first draw also avoids the old temp2No; this is harmless, because temp2No is drawn
        // again below.
        while (tempNo == playerNo || tempNo == temp2No)
        {
            tempNo = randomizeNumber();
        }
        temp[0] = tournament1Teams[tempNo];

        // Draws again until the index differs from the player and the first opponent. For example,
        // with playerNo 0 and tempNo 5, draws of 0 or 5 are discarded.
        temp2No = randomizeNumber();
        while (temp2No == playerNo || temp2No == tempNo)
        {
            temp2No = randomizeNumber();
        }
        temp[1] = tournament1Teams[temp2No];

        PlayerPrefsX.SetStringArray("Current Tournament Teams", temp);
    }

    /// <summary>
    /// Lists the player's team in slot 0 and the saved "Tournament1 Teams" in slots 1 to 13. The
    /// saved array therefore needs at least 13 entries.
    /// </summary>
    override public void selectOpponent()
    {
        base.selectOpponent();
        // Locks the toggle of the object named "Team1" after the base selection step.
        GameObject.Find("Team1").GetComponent<Toggle>().interactable = false;

        Text tempText = Tournament1TeamsObjects[0].GetComponentInChildren<Text>();
        tempText.text = PlayerPrefs.GetString("PlayerTeam");
        for (int i = 1; i < 14; i++)
        {
            Text tempText1 = Tournament1TeamsObjects[i].GetComponentInChildren<Text>();
            // Offset by one because slot 0 holds the player's team.
            tempText1.text = PlayerPrefsX.GetStringArray("Tournament1 Teams")[i - 1];
            Tournament1TeamsObjects[i].GetComponentInChildren<Toggle>().group = tempToggleGroup2;
        }

    }
    //-------------Player Selection End----------


    override public void nextOpponent()
    {
        // Records the finished match, then either advances the league round or, after four
        // matches, settles the final or elimination.
        ScoreGeneratorScript.matchNumber++;
        menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
        opponentresultsscript = GetComponent<OpponentResultsScript>();

        if (GameConstants.currentRound == 1)
        {
            if (GameConstants.isWin)
            {
                // A win gives the player 3 points and the current opponent 1; a loss gives the
                // player 1 and the opponent 3. There is no zero-point result.
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 3);
                int[] tempArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempArray[currentTeam] += 1;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempArray);
            }
            else
            {
                PlayerPrefs.SetInt("Player Points", PlayerPrefs.GetInt("Player Points") + 1);
                int[] tempArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                tempArray[currentTeam] += 3;
                PlayerPrefsX.SetIntArray("Opponent Teams Points", tempArray);
            }
            // Moves currentTeam between 0 and 1, so the opponents are played in turn to match the
            // A, B, A, B schedule.
            if (currentTeam == 1)
            {
                currentTeam = -1;
            }
            currentTeam++;

            GameConstants.matchesPlayed++;
            updatePointsTable();

            // After matches 2 and 4, the two opponents' own game is settled at random: one gets 3
            // points and the other 1.
            if (GameConstants.matchesPlayed == 2 || GameConstants.matchesPlayed == 4)
            {
                // Random.Range(0, 2) returns 0 or 1, so each opponent has an even chance to win.
                int randomPoints = UnityEngine.Random.Range(0, 2);
                if (randomPoints == 0)
                {
                    int[] tempArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                    tempArray[0] += 3;
                    tempArray[1] += 1;
                    PlayerPrefsX.SetIntArray("Opponent Teams Points", tempArray);
                }
                else
                {
                    int[] tempArray = PlayerPrefsX.GetIntArray("Opponent Teams Points");
                    tempArray[0] += 1;
                    tempArray[1] += 3;
                    PlayerPrefsX.SetIntArray("Opponent Teams Points", tempArray);
                }
                updatePointsTable();
            }

            // Only the first three results set up another league match. The fourth result leads to
            // round two, so "Tournament Matches" is never read past index 3.
            if (GameConstants.matchesPlayed <= 3)
            {
                updatePointsTableText();
            }

            if (GameConstants.matchesPlayed == 4)
            {
                GameConstants.currentRound = 2;
            }
        }

        // This runs in the same call that set round 2. A single final-round opponent means the
        // player finished in the top two.
        if (GameConstants.currentRound == 2)
        {
            // For example: player 10, A 5, B 3 sorts as player, A, B, giving [A], so the final
            // follows. Player 4, A 6, B 6 sorts as A, B, player, giving [A, B], so the player is
            // knocked out.
            if (PlayerPrefsX.GetStringArray("Tournament1 Final Round Opponents").Length == 1)
            {
                MatchText.text = "FINAL MATCH";
                GameConstants.matchesPlayed = 0;
                // The top two rows of the sorted standings are the finalists; setupFinal uses
                // whichever of them is not the player as the opponent.
                PlayerPrefs.SetString("TriNationTeam1", opponentTeamsList[0].TeamName);
                PlayerPrefs.SetString("TriNationTeam2", opponentTeamsList[1].TeamName);
                setupFinal();
            }
            else
            {
                // Third place ends the tournament: the play and back buttons are hidden and the
                // lose screen is shown.
                GameConstants.isKnockedOut = true;
                menuvisibilityscript.backBtn.SetActive(false);
                playBtnObject.SetActive(false);
                mainObjectPanel.SetActive(false);
                loseScreenPanel.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Rebuilds the standings from PlayerPrefs, sorts them, saves the final-round opponents and the
    /// table, and switches the player's row to its highlighted style.
    /// </summary>
    public void updatePointsTable()
    {
        // Two opponent rows are read from PlayerPrefs and one player row is added, so the list
        // always has three entries.
        opponentTeamsList.Clear();
        for (int i = 0; i < 2; i++)
        {
            tempOpponent = new OpponentTeams();
            tempOpponent.TeamName = PlayerPrefsX.GetStringArray("Current Tournament Teams")[i];
            tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray("Opponent Teams Points")[i];
            opponentTeamsList.Add(tempOpponent);
        }
        tempOpponent = new OpponentTeams();
        tempOpponent.TeamName = PlayerPrefs.GetString("PlayerTeam");
        tempOpponent.TeamPoints = PlayerPrefs.GetInt("Player Points", 0);
        opponentTeamsList.Add(tempOpponent);

        // Sorts by points, highest first, and breaks ties by name in alphabetical order. For
        // example, A 4 and B 4 sort as A then B.
        opponentTeamsList = opponentTeamsList.OrderByDescending(p => p.TeamPoints)
            .ThenBy(p => p.TeamName)
            .ToList();

        // Looks only at the top two rows, and leaves out the player's team if it is one of them.
        tempTeamList.Clear();
        for (int i = 0; i < 2; i++)
        {
            if (opponentTeamsList[i].TeamName != PlayerPrefs.GetString("PlayerTeam"))
            {
                tempTeamList.Add(opponentTeamsList[i].TeamName);
            }
        }

        // nextOpponent reads this array back to decide between the final and elimination.
        PlayerPrefsX.SetStringArray("Tournament1 Final Round Opponents", tempTeamList.ToArray());

        Tournament1PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
        Tournament1PointsTeamsObjects_blue[0].text = PlayerPrefs.GetString("PlayerTeam");
        // The three table rows follow the sorted order, so the player's row can move between
        // matches.
        for (int i = 0; i < 3; i++)
        {
            Tournament1PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
            Tournament1PointsTeamsObjects_blue[i].text = opponentTeamsList[i].TeamName;

            // Every row shows the same played count, GameConstants.matchesPlayed.
            Tournament1PointsPlayedObjects[i].text = GameConstants.matchesPlayed.ToString();
            Tournament1PointsPlayedObjects_blue[i].text = GameConstants.matchesPlayed.ToString();

            Tournament1PointsPointsObjects[i].text = opponentTeamsList[i].TeamPoints.ToString();
            Tournament1PointsPointsObjects_blue[i].text = opponentTeamsList[i].TeamPoints.ToString();

            teamNames[i] = opponentTeamsList[i].TeamName;
            teamMatches[i] = GameConstants.matchesPlayed.ToString();
            teamPoints[i] = opponentTeamsList[i].TeamPoints.ToString();
        }
        // Saved so that setupFinal, including the one called from loadExistingGame, can show the
        // table as it stood.
        PlayerPrefsX.SetStringArray("Tournament1 Team Names", teamNames);
        PlayerPrefsX.SetStringArray("Tournament1 Team Matches", teamMatches);
        PlayerPrefsX.SetStringArray("Tournament1 Team Points", teamPoints);

        for (int i = 0; i < teamNames.Length; i++)
        {

            // Compares each saved row name with the player's team to choose the row's style.
            if (PlayerPrefsX.GetStringArray("Tournament1 Team Names")[i] == PlayerPrefs.GetString("PlayerTeam"))
            {
                Tournament1PointsTeamsObjects[i].gameObject.SetActive(false);
                Tournament1PointsTeamsObjects_blue[i].gameObject.SetActive(true);
                Tournament1PointsPlayedObjects[i].gameObject.SetActive(false);
                Tournament1PointsPlayedObjects_blue[i].gameObject.SetActive(true);
                Tournament1PointsPointsObjects[i].gameObject.SetActive(false);
                Tournament1PointsPointsObjects_blue[i].gameObject.SetActive(true);
                Panel_blue[i].SetActive(false);
                Panel_green[i].SetActive(true);
            }
            else
            {
                Tournament1PointsTeamsObjects[i].gameObject.SetActive(true);
                Tournament1PointsTeamsObjects_blue[i].gameObject.SetActive(false);
                Tournament1PointsPlayedObjects[i].gameObject.SetActive(true);
                Tournament1PointsPlayedObjects_blue[i].gameObject.SetActive(false);
                Tournament1PointsPointsObjects[i].gameObject.SetActive(true);
                Tournament1PointsPointsObjects_blue[i].gameObject.SetActive(false);
                Panel_blue[i].SetActive(true);
                Panel_green[i].SetActive(false);
            }

        }
    }
    /// <summary>
    /// Shows the next league match: the player's team and flag, the opponent from the schedule at
    /// index matchesPlayed, and that opponent's flag and colour. It then starts the match score
    /// generation.
    /// </summary>
    public void updatePointsTableText()
    {
        Tournament1PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
        Tournament1PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");

        // A name not in the list leaves the previous sprite in place.
        switch (Tournament1PlayerTeamText.text)
        {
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

        // matchesPlayed counts finished matches, so it is also the index of the next scheduled
        // opponent, from 0 to 3.
        Tournament1OpponentTeamText.text = PlayerPrefsX.GetStringArray("Tournament Matches")[GameConstants.matchesPlayed];

        switch (Tournament1OpponentTeamText.text)
        {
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

        // Runs after both team texts are set, so score generation and the opponent text see the
        // current match.
        ScoreGeneratorScript._inst.GenerateScore();
        OpponentTextScript.callEnable = true;
        GameConstants.setOpponentColor(Tournament1OpponentTeamText.text);

    }
    /// <summary>
    /// Restores a saved tournament: round one rebuilds the table and the next match from
    /// PlayerPrefs, and any later round goes straight to the final screen.
    /// </summary>
    override public void loadExistingGame()
    {
        if (GameConstants.currentRound == 1)
        {
            opponentTeamsList.Clear();
            updatePointsTable();
            updatePointsTableText();
        }
        else
        {
            // setupFinal sets the count to 4, so this value is replaced at once.
            GameConstants.matchesPlayed = 0;

            setupFinal();
        }
    }
    /// <summary>
    /// Left empty, so this tournament adds nothing to the base step.
    /// </summary>
    override public void setAllTournamentPlayerPrefs()
    {
    }

    /// <summary>
    /// Fixes "PlayerTeam" from the temporary pick. If no team was clicked, it defaults to India at
    /// index 0 so playerNo stays in step with the name.
    /// </summary>
    override public void setPlayerTeam()
    {
        if (!isPlayerTeamSelected)
        {
            PlayerPrefs.SetString("PlayerTeam", "India");
            isPlayerTeamSelected = true;
            playerNo = 0;
        }
        else
        {
            // "PlayerTeamTemp" was written by playerTeam when the team was clicked.
            PlayerPrefs.SetString("PlayerTeam", PlayerPrefs.GetString("PlayerTeamTemp"));
        }
        GameConstants.isTeamSelected = true;


        // Saves the team's index in tournament1Teams as the country id.
        GameConstants.MyCountryID = playerNo;
    }
    /// <summary>
    /// Shows the final from saved values only: the table from the "Tournament1 Team" arrays, and
    /// the opponent chosen between the two TriNation names.
    /// </summary>
    void setupFinal()
    {
        // Marks all four league matches as played.
        GameConstants.matchesPlayed = 4;
        for (int i = 0; i < 3; i++)
        {
            // Each saved array is read in full for every cell, so all three must hold at least
            // three entries.
            Tournament1PointsTeamsObjects[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Names")[i];
            Tournament1PointsTeamsObjects_blue[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Names")[i];
            Tournament1PointsPlayedObjects[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Matches")[i];
            Tournament1PointsPlayedObjects_blue[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Matches")[i];
            Tournament1PointsPointsObjects[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Points")[i];
            Tournament1PointsPointsObjects_blue[i].text = PlayerPrefsX.GetStringArray("Tournament1 Team Points")[i];
        }

        MatchText.text = "FINAL MATCH";
        Tournament1PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
        Tournament1PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");
        // Whichever finalist is not the player becomes the opponent.
        if (PlayerPrefs.GetString("TriNationTeam1") == PlayerPrefs.GetString("PlayerTeam"))
        {
            Tournament1OpponentTeamText.text = PlayerPrefs.GetString("TriNationTeam2");
        }
        else
        {
            Tournament1OpponentTeamText.text = PlayerPrefs.GetString("TriNationTeam1");
        }
        GameConstants.setOpponentColor(Tournament1OpponentTeamText.text);
        GameConstants.isFinal = true;



        // Uses the same name-to-flag mapping as updatePointsTableText.
        switch (Tournament1PlayerTeamText.text)
        {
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

        switch (Tournament1OpponentTeamText.text)
        {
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

        // Called here and again a few lines above with the same opponent name, then score
        // generation for the final starts.
        GameConstants.setOpponentColor(Tournament1OpponentTeamText.text);
        ScoreGeneratorScript._inst.GenerateScore();
        OpponentTextScript.callEnable = true;
    }

}

/*
 * Runs an eight-team tournament: team pick, a qualifier stage, a one-match semi-final stage and a
 * final. Progress is kept in PlayerPrefs so loadExistingGame can rebuild the screen for the stored
 * round. playerTeam records the pick, and continueClicked writes the starting state and draws the
 * first table. Each nextOpponent call scores the finished match, advances currentTeam and
 * GameConstants.matchesPlayed together, and moves GameConstants.currentRound from 1 to 2 to 3.
 * updatePointsTable and updatePoints2ndRound sort the standings and save the team lists the next
 * stage reads; the ...Text methods and setupFinal use those lists to show the next opponent, flags
 * and target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Members such as currentTeam, currentMatch, isPlayerTeamSelected, menuvisibilityscript and
/// opponentscoreText are used unqualified but not declared here, so they come from
/// TournamentScript.
/// </summary>
public class Tournament2Script : TournamentScript
{
public GameObject pointsTally1;
	public GameObject pointsTally2;
	public GameObject mainObjectPanel;
	public GameObject loseScreenPanel;
	public GameObject playBtnObject;
	/// <summary>
	/// Team tiles on the selection screen; selectOpponent writes to indices 0 to 7, so at least
	/// eight are needed.
	/// </summary>
	public GameObject[] Tournament2TeamsObjects;
	/// <summary>
	/// Round-one table columns, indexed by rank after sorting, not by team; updatePointsTable
	/// writes eight rows into each of these three arrays.
	/// </summary>
	public Text[] Tournament2PointsTeamsObjects;
	public Text[] Tournament2PointsPlayedObjects;
	public Text[] Tournament2PointsPointsObjects;
	/// <summary>
	/// Semi-final table columns: updatePoints2ndRound fills four rows, and setupFinal reuses rows 0
	/// and 1 and hides rows 2 and 3.
	/// </summary>
	public Text[] Tournament2Round2PointsTeamsObjects;
	public Text[] Tournament2Round2PointsPlayedObjects;
	public Text[] Tournament2Round2PointsPointsObjects;
	public Image managePanelFlagImage;
	public Text Tournament2PlayerText, Tournament2PlayerTeamText, Tournament2OpponentTeamText, MatchText;
	private OpponentTeams tempOpponent;
	/// <summary>
	/// All-zero arrays that setAllTournamentPlayerPrefs writes to PlayerPrefs to reset the stored
	/// points: eight slots for round one, four for round two.
	/// </summary>
	private int[] opponentPoints = new int[8], opponentRound2Points = new int[4];
	/// <summary>
	/// Same order as the _Flags sprites and the selection tiles; playerTeam indexes it by tile
	/// number, and its length minus one (7) is how many opponents updatePointsTable reads.
	/// </summary>
	private string[] tournament2Teams = new string[]{"India", "Australia", "New Zealand", "South Africa", "Pakistan", "Sri Lanka","England","West Indies"};
	/// <summary>
	/// Stays -1 until a team is picked; setPlayerTeam copies it to GameConstants.MyCountryID, using
	/// 0 when the default team is applied.
	/// </summary>
	private int playerNo = -1;
	private string[] nextRoundOpponents = new string[3];
	/// <summary>
	/// Working list, cleared and rebuilt by each table update, then replaced by its sorted copy.
	/// </summary>
	private List<OpponentTeams> opponentTeamsList = new List<OpponentTeams>();
	private List<string> tempTeamList = new List<string>();
	/// <summary>
	/// Set by updatePoints2ndRound when the player ranks in the top two; nextOpponent reads it to
	/// choose between the final and the lose screen.
	/// </summary>
	public static bool isPlayerQualified;
	/// <summary>
	/// Stored as 1 or 0 in PlayerPrefs, so the qualifier pass in progress survives a reload; a
	/// missing key reads as 0, which means false.
	/// </summary>
	public static bool _Nextqualifier { get { return PlayerPrefs.GetInt ("Tournament2 Next Qualifier") == 1; } set { PlayerPrefs.SetInt ("Tournament2 Next Qualifier", value ? 1 : 0); } }
	/// <summary>
	/// Snapshot of the semi-final standings, saved by updatePoints2ndRound so setupFinal can show
	/// the top two rows later.
	/// </summary>
	private string[] teamNames=new string[4],teamMatches=new string[4],teamPoints=new string[4];
	public GameObject Team_selection_continue;
	public static Tournament2Script _inst;
	public Sprite[] _Flags;
	public Image playerTeamImage,OpponentTeamImage;

	/// <summary>
	/// Highlight pieces for each team option, parallel by team index; the loops run to
	/// selected_circle.Length, so the patch and text arrays need at least as many entries.
	/// </summary>
	public Image[] selected_circle, selected_patch;
	public Text[]  selected_text;
	/// <summary>
	/// The first instance becomes _inst; later instances leave it unchanged.
	/// </summary>
	void Awake ()
	{
		if (_inst == null) 
		{
			_inst = this;
		}
	}
	// Use this for initialization
	void Start () {
	// Looks the helper scripts up by GameObject name; if an object is not found, Find returns null
	// and GetComponent throws.
	menuvisibilityscript = GameObject.Find ("MenuScreenScript").GetComponent<MenuVisibilityScript> ();
	playerselectionscript = GameObject.Find ("PlayerSelectionScript").GetComponent<PlayerSelectionScript> ();
		opponentresultsscript = GetComponent<OpponentResultsScript> ();
		setimageScript = GameObject.Find ("SetImageScript").GetComponent<SetImageScript> ();        

		// Paints every team option in the unselected style: white text on a dark blue circle and
		// patch.
		for (int i = 0; i < selected_circle.Length; i++)
		{
			selected_text[i].color=Vector4.one;
			selected_circle[i].color=new Color (0.05f,0.20f,0.32f,1f);
			selected_patch[i].color=new Color (0.05f,0.20f,0.32f,1f);

		}        


	}

	/// <summary>
	/// Handles a team tile tap; teamNo indexes tournament2Teams and the highlight arrays. The pick
	/// waits in "PlayerTeamTemp" until continueClicked, via setPlayerTeam, copies it to
	/// "PlayerTeam".
	/// </summary>
	public override void playerTeam(int teamNo)
	{


		base.playerTeam(teamNo);
		PlayerPrefs.SetString ("PlayerTeamTemp" ,tournament2Teams[teamNo]);
		isPlayerTeamSelected = true;
		playerNo = teamNo;       

		// Resets every option first so only the latest pick stays highlighted.
		for (int i = 0; i < selected_circle.Length; i++) 
		{
			selected_text[i].color=Vector4.one;
			selected_circle [i].color = new Color (0.05f,0.20f,0.32f,1f);
			selected_patch [i].color = new Color (0.05f,0.20f,0.32f,1f);				


		}

		// The picked option gets a green circle and patch with dark text, the reverse of the
		// unselected style.
		selected_circle [teamNo].color = new Color (0,0.980f,0.06f,1f);
		selected_patch [teamNo].color = new Color (0,0.980f,0.06f,1f);


		selected_text [teamNo].color = new Color (0.05f,0.20f,0.32f,1f);

		string[] eventParams = new string[2];
		eventParams[0] = "Team Name";
		eventParams[1] = tournament2Teams[teamNo];
		FlurryHelper.LogEvent("Team Selected",eventParams);

		// A second analytics event is sent only when "Tournament2" is stored as the tournament in
		// progress.
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
		{
			string[] tournamentEventParams = new string[2];
			tournamentEventParams[0] = "Team Name";
			tournamentEventParams[1] = tournament2Teams[teamNo];
			FlurryHelper.LogEvent("PC - Team Selected",tournamentEventParams);
		}

		Team_selection_continue.SetActive (true);	
		// A new pick restarts at the first qualifier pass.
		_Nextqualifier = false;




	}

	/// <summary>
	/// Order matters: setPlayerTeam writes "PlayerTeam" before setAllTournamentPlayerPrefs and the
	/// tables read it, and setAllTournamentPlayerPrefs writes the team list and zeroed point arrays
	/// that updatePointsTable indexes.
	/// </summary>
	public override void continueClicked() 
	{
		GameConstants.isKnockedOut = false;
		PlayerPrefs.SetString ("Tournament in Progress" , GameConstants.currentTournament);
		PlayerPrefs.SetInt ("ongoing series two", 1);
		menuvisibilityscript.matchPlayBtn.SetActive(true);
		menuvisibilityscript.teamSelectionContinueButton.SetActive(false);
		setPlayerTeam ();
		setAllTournamentPlayerPrefs ();
		assignPlayerProfile ();
		menuvisibilityscript.preMatchScreenVisiblity ();
		updatePointsTable ();
		updatePointsTableText ();               
		mainObjectPanel.SetActive (true);
		loseScreenPanel.SetActive (false);
	}

	/// <summary>
	/// Called after each match with GameConstants.isWin set; scores it, advances the counters and
	/// handles any stage change.
	/// </summary>
	public override void nextOpponent()
	{
		ScoreGeneratorScript.matchNumber++;


		opponentresultsscript = GetComponent<OpponentResultsScript> ();
		menuvisibilityscript = GameObject.Find ("MenuScreenScript").GetComponent<MenuVisibilityScript>();
		if(GameConstants.currentRound == 1)
		{
			opponentresultsscript.opponentTeams ();
			// Win: player +3, current opponent +1; loss: the reverse. For example, five wins and
			// two losses give the player 5×3 + 2×1 = 17.
			if(GameConstants.isWin)
			{
				PlayerPrefs.SetInt("Player Points",PlayerPrefs.GetInt("Player Points")+3);
				int[] tempTeamsPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Points");
				// currentTeam indexes "Opponent Teams Points" in "Current Tournament Teams" order,
				// and updatePointsTableText picks the opponent by matchesPlayed; both start at 0
				// and rise together, so the points go to the team just played.
				tempTeamsPoints [currentTeam]+=1;
				PlayerPrefsX.SetIntArray ("Opponent Teams Points" , tempTeamsPoints);

			}
			else
			{
				PlayerPrefs.SetInt("Player Points",PlayerPrefs.GetInt("Player Points")+1);
				int[] tempTeamsPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Points");
				tempTeamsPoints [currentTeam]+=3;
				PlayerPrefsX.SetIntArray ("Opponent Teams Points" , tempTeamsPoints);
			}
			currentTeam ++;
			GameConstants.matchesPlayed++;
			// Matches one to six refresh the table here; the seventh is handled by the blocks
			// below.
			if(GameConstants.matchesPlayed <= 6)
			{
				updatePointsTable ();
				updatePointsTableText ();
			}

			// After the seventh match of the first pass, the second pass starts with the counters
			// back at 0 and the points kept. Because of that reset, the matchesPlayed == 7 test
			// below fails in this call, so the stage ends only after seven more matches.
			if(!_Nextqualifier)
			{
				if(GameConstants.matchesPlayed == 7)
				{
					_Nextqualifier=true;
					GameConstants.matchesPlayed = 0;
					currentTeam = 0;
					MatchText.text = "QUALIFIER ROUND 2"; 
				
					updatePointsTable ();
					updatePointsTableText ();   
				}
			
			}

			if(!_Nextqualifier)
			{
				MatchText.text = "QUALIFIER ROUND 1";
			}
			else
			{
				MatchText.text = "QUALIFIER ROUND 2";
			}




			// End of the second pass: updatePointsTable saves the top four teams other than the
			// player. A player ranked in the top four leaves three names, giving the semi-final;
			// otherwise four names are saved and the player is knocked out. For example, a player
			// in third place saves ranks 1, 2 and 4, so the length is 3.
			if(GameConstants.matchesPlayed == 7)
			{
				updatePointsTable ();
			
				if(PlayerPrefsX.GetStringArray("Tournament2 2nd Round Opponents").Length == 3)
				{
					GameConstants.matchesPlayed = 0;
					opponentTeamsList.Clear();
					currentTeam = 0;
					// Round-two points start from zero; the opponents' round-two array was zeroed
					// by setAllTournamentPlayerPrefs.
					PlayerPrefs.SetInt("Player Points", 0);
					updatePoints2ndRound();
					updatePointsText2ndRound();
					GameConstants.currentRound = 2;
					pointsTally1.SetActive(false);
					pointsTally2.SetActive(true);
					MatchText.text = "SEMI FINALS";
				}
				else
				{
					GameConstants.isKnockedOut = true;
					menuvisibilityscript.backBtn.SetActive(false);
					playBtnObject.SetActive(false);
					mainObjectPanel.SetActive (false);
					loseScreenPanel.SetActive (true);
				
				}


			} 
		}
		else if(GameConstants.currentRound == 2)
		{
			MatchText.text = "SEMI FINAL";
			opponentresultsscript.tournament2Round2Matches ();
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			if(GameConstants.isWin)
			{
				PlayerPrefs.SetInt("Player Points",PlayerPrefs.GetInt("Player Points")+3);
				int[] tempTeamsPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Round 2 Points");
				tempTeamsPoints [currentTeam]+=1;
				PlayerPrefsX.SetIntArray ("Opponent Teams Round 2 Points" , tempTeamsPoints);

			}
			else
			{
				PlayerPrefs.SetInt("Player Points",PlayerPrefs.GetInt("Player Points")+1);
				int[] tempTeamsPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Round 2 Points");
				tempTeamsPoints [currentTeam]+=3;
				PlayerPrefsX.SetIntArray ("Opponent Teams Round 2 Points" , tempTeamsPoints);
			}
			currentTeam ++;
			GameConstants.matchesPlayed++;
			if(GameConstants.matchesPlayed <= 1)
			{
				updatePoints2ndRound ();
				updatePointsText2ndRound ();
			}
			// After that single match, updatePoints2ndRound has just set isPlayerQualified from
			// the top two places.
			if(GameConstants.matchesPlayed == 1)
			{
			
			
					if(isPlayerQualified)
					{
						updatePoints2ndRound ();
						updatePointsText2ndRound ();
						GameConstants.matchesPlayed = -1;
						GameConstants.currentRound = 3;
					}
					else
					{
						GameConstants.isKnockedOut = true;
						menuvisibilityscript.backBtn.SetActive(false);
						playBtnObject.SetActive(false);
						mainObjectPanel.SetActive (false);
						loseScreenPanel.SetActive (true);
					}

			}
		}



		// A separate if rather than else-if, so qualifying in round two goes straight into
		// setupFinal in the same call.
		if(GameConstants.currentRound == 3)
		{
			isPlayerQualified = false;
			MatchText.text = "FINALS";
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			setupFinal ();
		}

	}	
	public void showPlayerTeamScreen()
	{	
		GameConstants.currentAndPreviousScreen (ScreensEnum.BookieScreen, ScreensEnum.PreMatchSelectionScreen);
		playerselectionscript.SetPlayers ();
		// "Tournament4" uses setTeamFlag; every other stored value uses setCountryFlag.
		if(PlayerPrefs.GetString("Tournament in Progress") != "Tournament4")
		{
			managePanelFlagImage.sprite = setCountryFlag(PlayerPrefs.GetString("PlayerTeam"));
		}
		else
		{
			managePanelFlagImage.sprite = setTeamFlag(PlayerPrefs.GetString("PlayerTeam"));
		}
		setimageScript.getImages();
		if(PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
		{

			FlurryHelper.LogEvent("TS - Manage Team");
			
		}
	}
	private void setNextRoundOpponents()
	{
	}
	/// <summary>
	/// Slot 0 shows the player's team; slots 1 to 7 show the stored list, shifted by one.
	/// </summary>
	public override void selectOpponent ()
			{
					base.selectOpponent ();
                      Text tempTeamText = Tournament2TeamsObjects [0].GetComponentInChildren<Text> ();
                      tempTeamText.text = PlayerPrefs.GetString ("PlayerTeam");
                      for (int i = 1; i < 8; i++)
                        {
                            Text otherTeamText = Tournament2TeamsObjects [i].GetComponentInChildren<Text> ();
                            otherTeamText.text = PlayerPrefsX.GetStringArray ("Current Tournament Teams") [i - 1];
                        }
			}

	/// <summary>
	/// Builds seven opponent entries plus the player from PlayerPrefs, sorts by points descending
	/// and then by name, so Australia and England on 6 points rank in that order.
	/// </summary>
	public void updatePointsTable()
	{
		opponentTeamsList.Clear();
		for(int i=0;i<tournament2Teams.Length - 1;i++)
		{
			tempOpponent = new OpponentTeams ();
			tempOpponent.TeamName = PlayerPrefsX.GetStringArray ("Current Tournament Teams") [i];
			tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Points") [i];
			opponentTeamsList.Add(tempOpponent);

		}
		tempOpponent = new OpponentTeams ();
		tempOpponent.TeamName = PlayerPrefs.GetString ("PlayerTeam");
		tempOpponent.TeamPoints = PlayerPrefs.GetInt ("Player Points");
		opponentTeamsList.Add (tempOpponent);

		opponentTeamsList = opponentTeamsList.OrderByDescending (p => p.TeamPoints).ThenBy (p => p.TeamName).ToList<OpponentTeams> ();

		tempTeamList.Clear ();
		// Scans the first four ranks and skips the player, so the saved list has three names when
		// the player ranks 1 to 4 and four names otherwise; nextOpponent tests that length.
		for(int i=0;i<4;i++)
		{
			if(opponentTeamsList[i].TeamName != PlayerPrefs.GetString("PlayerTeam"))
			{	
				tempTeamList.Add(opponentTeamsList[i].TeamName);
			}
		}

		PlayerPrefsX.SetStringArray ("Tournament2 2nd Round Opponents", tempTeamList.ToArray ());


		Tournament2PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
		for(int i=0;i<8;i++)
		{
			 Tournament2PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
		}
		// The Played column shows matchesPlayed on every row.
		for(int i=0;i<8;i++)
		{
			Tournament2PointsPlayedObjects[i].text = GameConstants.matchesPlayed.ToString();
			Tournament2PointsPointsObjects[i].text = opponentTeamsList[i].TeamPoints.ToString();
		}
	}

	
	private void updatePointsTableText()
	{
		// Skipped when the inherited currentMatch equals 8.
		if (currentMatch != 8)
		{
			Tournament2PlayerText.text = PlayerPrefs.GetString("PlayerTeam");
			
			
			Tournament2PlayerTeamText.text = PlayerPrefs.GetString ("PlayerTeam");
			
			// Maps team names to _Flags by their position in tournament2Teams; a name not listed
			// leaves the previous sprite in place.
			switch (Tournament2PlayerTeamText.text) {
			case"India":
				playerTeamImage.sprite = _Flags [0];
				break;
			case"Australia":
				playerTeamImage.sprite = _Flags [1];
				break;
			case"New Zealand":
				playerTeamImage.sprite = _Flags [2];
				break;
			case"South Africa":
				playerTeamImage.sprite = _Flags [3];
				break;
			case"Pakistan":
				playerTeamImage.sprite = _Flags [4];
				break;
			case"Sri Lanka":
				playerTeamImage.sprite = _Flags [5];
				break;
			case"England":
				playerTeamImage.sprite = _Flags [6];
				break;
			case"West Indies":
				playerTeamImage.sprite = _Flags [7];
				break;

			}
			// The next opponent is "Current Tournament Teams"[matchesPlayed], so this must run
			// after nextOpponent advances the counter.
			Tournament2OpponentTeamText.text = PlayerPrefsX.GetStringArray ("Current Tournament Teams") [GameConstants.matchesPlayed];

			switch (Tournament2OpponentTeamText.text) {
			case"India":
				OpponentTeamImage.sprite = _Flags [0];
				break;
			case"Australia":
				OpponentTeamImage.sprite = _Flags [1];
				break;
			case"New Zealand":
				OpponentTeamImage.sprite = _Flags [2];
				break;
			case"South Africa":
				OpponentTeamImage.sprite = _Flags [3];
				break;
			case"Pakistan":
				OpponentTeamImage.sprite = _Flags [4];
				break;
			case"Sri Lanka":
				OpponentTeamImage.sprite = _Flags [5];
				break;
			case"England":
				OpponentTeamImage.sprite = _Flags [6];
				break;
			case"West Indies":
				OpponentTeamImage.sprite = _Flags [7];
				break;

			}
			GameConstants.setOpponentColor (Tournament2OpponentTeamText.text);
			// Draws a fresh target and writes it into the opponent score text.
			int score =ScoreGeneratorScript._inst.GenerateScore();
			opponentscoreText.text = "Target Score : " + score + " runs in 10 overs";
			
		}

    
		
	}

	/// <summary>
	/// Ranks the three saved opponents and the player. For example, with player 3, A 1, B 0 and C
	/// 0, the player is first and A second, so isPlayerQualified becomes true and A is saved as the
	/// final opponent.
	/// </summary>
	private void updatePoints2ndRound()
	{
		opponentTeamsList.Clear();


		for(int i=0;i<3;i++)
		{
			tempOpponent = new OpponentTeams ();
			tempOpponent.TeamName = PlayerPrefsX.GetStringArray ("Tournament2 2nd Round Opponents") [i];
			tempOpponent.TeamPoints = PlayerPrefsX.GetIntArray ("Opponent Teams Round 2 Points") [i];
			opponentTeamsList.Add(tempOpponent);
			
		}
		tempOpponent = new OpponentTeams ();
		tempOpponent.TeamName = PlayerPrefs.GetString ("PlayerTeam");
		tempOpponent.TeamPoints = PlayerPrefs.GetInt ("Player Points");
		opponentTeamsList.Add (tempOpponent);
		
		opponentTeamsList = opponentTeamsList.OrderByDescending (p => p.TeamPoints).ThenBy (p => p.TeamName).ToList<OpponentTeams> ();
		// Cleared before the scan so an earlier true value cannot carry over.
		isPlayerQualified = false;
		for(int i=0;i<=1;i++)
		{
			// Any non-player team in the top two is stored as the final opponent; if both are
			// non-players, the second one overwrites the first.
			if(opponentTeamsList[i].TeamName != PlayerPrefs.GetString("PlayerTeam"))
			{	
				PlayerPrefs.SetString("Tournament2 Final Opponent", opponentTeamsList[i].TeamName);
			}
			else
			{
				isPlayerQualified = true;
			}
		}

		Tournament2Round2PointsTeamsObjects[0].text = PlayerPrefs.GetString("PlayerTeam");
		for(int i=0;i<4;i++)
		{
			Tournament2Round2PointsTeamsObjects[i].text = opponentTeamsList[i].TeamName;
			Tournament2Round2PointsPlayedObjects[i].text = GameConstants.matchesPlayed.ToString();
			Tournament2Round2PointsPointsObjects[i].text = opponentTeamsList[i].TeamPoints.ToString();
			teamNames[i] = opponentTeamsList[i].TeamName;
			teamMatches[i] = GameConstants.matchesPlayed.ToString();
			teamPoints[i] = opponentTeamsList[i].TeamPoints.ToString();
		}

		// Persists the snapshot that setupFinal reads back after a reload.
		PlayerPrefsX.SetStringArray("Tournament2 Team Names",teamNames);
		PlayerPrefsX.SetStringArray("Tournament2 Team Matches",teamMatches);
		PlayerPrefsX.SetStringArray("Tournament2 Team Points",teamPoints);
		
		
	}
	
	private void updatePointsText2ndRound()
	{
		// Skipped when matchesPlayed is 3; the opponent comes from the saved round-two list at
		// index matchesPlayed.
		if (GameConstants.matchesPlayed!= 3)
		{		
			Tournament2PlayerText.text = PlayerPrefs.GetString("PlayerTeam");

		
			Tournament2PlayerTeamText.text = PlayerPrefs.GetString("PlayerTeam");
			switch (Tournament2PlayerTeamText.text) {
			case"India":
				playerTeamImage.sprite = _Flags [0];
				break;
			case"Australia":
				playerTeamImage.sprite = _Flags [1];
				break;
			case"New Zealand":
				playerTeamImage.sprite = _Flags [2];
				break;
			case"South Africa":
				playerTeamImage.sprite = _Flags [3];
				break;
			case"Pakistan":
				playerTeamImage.sprite = _Flags [4];
				break;
			case"Sri Lanka":
				playerTeamImage.sprite = _Flags [5];
				break;
			case"England":
				playerTeamImage.sprite = _Flags [6];
				break;
			case"West Indies":
				playerTeamImage.sprite = _Flags [7];
				break;

			}
			Tournament2OpponentTeamText.text = PlayerPrefsX.GetStringArray("Tournament2 2nd Round Opponents")[GameConstants.matchesPlayed];
			switch (Tournament2OpponentTeamText.text) {
			case"India":
				OpponentTeamImage.sprite = _Flags [0];
				break;
			case"Australia":
				OpponentTeamImage.sprite = _Flags [1];
				break;
			case"New Zealand":
				OpponentTeamImage.sprite = _Flags [2];
				break;
			case"South Africa":
				OpponentTeamImage.sprite = _Flags [3];
				break;
			case"Pakistan":
				OpponentTeamImage.sprite = _Flags [4];
				break;
			case"Sri Lanka":
				OpponentTeamImage.sprite = _Flags [5];
				break;
			case"England":
				OpponentTeamImage.sprite = _Flags [6];
				break;
			case"West Indies":
				OpponentTeamImage.sprite = _Flags [7];
				break;

			}
	// Discards the generated score and sets OpponentTextScript.callEnable instead of writing
	// opponentscoreText as round one does.
	ScoreGeneratorScript._inst.GenerateScore();
OpponentTextScript.callEnable = true;
GameConstants.setOpponentColor(Tournament2OpponentTeamText.text);       
		}

	}

	/// <summary>
	/// Rebuilds the screen for the stored GameConstants.currentRound, clearing the working list
	/// before each rebuild.
	/// </summary>
	public override void loadExistingGame()
	{
		if(GameConstants.currentRound == 1)
		{
			opponentTeamsList.Clear();
			updatePointsTable();
			updatePointsTableText();
		}
		if(GameConstants.currentRound == 2)
		{
			opponentTeamsList.Clear();
			updatePoints2ndRound();
			updatePointsText2ndRound();
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			MatchText.text = "SEMI FINAL";
		}
		if(GameConstants.currentRound == 3)
		{
			opponentTeamsList.Clear();
			isPlayerQualified = false;
			MatchText.text = "FINALS";
			pointsTally1.SetActive(false);
			pointsTally2.SetActive(true);
			setupFinal();
		}

	}

		public override void setPlayerTeam()
			{
					// With no pick made, the player defaults to "India" at index 0.
					if(!isPlayerTeamSelected)
							{
                  			PlayerPrefs.SetString ("PlayerTeam", "India");
                                    playerNo = 0;
                            }
                    else
                            {
                                    PlayerPrefs.SetString ("PlayerTeam", PlayerPrefs.GetString ("PlayerTeamTemp"));
                             }
			GameConstants.MyCountryID = playerNo;

			}

	/// <summary>
	/// Resets the stage flags, counters and round to 1, zeroes both point arrays, and saves all
	/// eight team names as the current tournament teams.
	/// </summary>
	public override void setAllTournamentPlayerPrefs()
	{

		GameConstants.isFinal = false;
		GameConstants.isSemiQualified = false;
		GameConstants.isKnockedFromSemis = false;
		TournamentScript.currentTeam = 0;
		GameConstants.isNextOpponentRan = false;
		GameConstants.matchesPlayed = 0;
		GameConstants.currentRound = 1;
		PlayerPrefs.SetInt("Player Points", 0);
		PlayerPrefsX.SetStringArray("Current Tournament Teams", tournament2Teams);
		string[] tempStringArray = PlayerPrefsX.GetStringArray("Current Tournament Teams");
		removeEntry(tempStringArray, PlayerPrefs.GetString("PlayerTeam"));
		PlayerPrefsX.SetIntArray("Opponent Teams Points", opponentPoints);
		PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", opponentRound2Points);
		PlayerPrefs.SetInt("Tournament Current Round", currentRound);
		PlayerPrefs.SetInt("Tournament Current Match", GameConstants.matchesPlayed);
		
	}
	/// <summary>
	/// Shows the two rows saved by updatePoints2ndRound, hides rows 2 and 3, loads the final
	/// opponent from PlayerPrefs, and finally sets GameConstants.isFinal.
	/// </summary>
	private void setupFinal()
	{
		Tournament2Round2PointsTeamsObjects[0].text = PlayerPrefsX.GetStringArray("Tournament2 Team Names")[0];
		Tournament2Round2PointsPlayedObjects[0].text = PlayerPrefsX.GetStringArray("Tournament2 Team Matches")[0];
		Tournament2Round2PointsPointsObjects[0].text = PlayerPrefsX.GetStringArray("Tournament2 Team Points")[0];
		
		
		Tournament2Round2PointsTeamsObjects[1].text = PlayerPrefsX.GetStringArray("Tournament2 Team Names")[1];
		Tournament2Round2PointsPlayedObjects[1].text = PlayerPrefsX.GetStringArray("Tournament2 Team Matches")[1];
		Tournament2Round2PointsPointsObjects[1].text = PlayerPrefsX.GetStringArray("Tournament2 Team Points")[1];
		Tournament2Round2PointsTeamsObjects[2].gameObject.SetActive (false);
		Tournament2Round2PointsPlayedObjects[2].gameObject.SetActive (false);
		Tournament2Round2PointsPointsObjects[2].gameObject.SetActive (false);
		Tournament2Round2PointsTeamsObjects[3].gameObject.SetActive (false);
		Tournament2Round2PointsPlayedObjects[3].gameObject.SetActive (false);
		Tournament2Round2PointsPointsObjects[3].gameObject.SetActive (false);
		
		
		Tournament2PlayerText.text = PlayerPrefs.GetString("PlayerTeam");

		
		Tournament2PlayerTeamText.text = PlayerPrefs.GetString ("PlayerTeam");
		
		switch (Tournament2PlayerTeamText.text) {
		case"India":
			playerTeamImage.sprite = _Flags [0];
			break;
		case"Australia":
			playerTeamImage.sprite = _Flags [1];
			break;
		case"New Zealand":
			playerTeamImage.sprite = _Flags [2];
			break;
		case"South Africa":
			playerTeamImage.sprite = _Flags [3];
			break;
		case"Pakistan":
			playerTeamImage.sprite = _Flags [4];
			break;
		case"Sri Lanka":
			playerTeamImage.sprite = _Flags [5];
			break;
		case"England":
			playerTeamImage.sprite = _Flags [6];
			break;
		case"West Indies":
			playerTeamImage.sprite = _Flags [7];
			break;
			
		}
		Tournament2OpponentTeamText.text = PlayerPrefs.GetString("Tournament2 Final Opponent");

		switch (Tournament2OpponentTeamText.text) {
		case"India":
			OpponentTeamImage.sprite = _Flags [0];
			break;
		case"Australia":
			OpponentTeamImage.sprite = _Flags [1];
			break;
		case"New Zealand":
			OpponentTeamImage.sprite = _Flags [2];
			break;
		case"South Africa":
			OpponentTeamImage.sprite = _Flags [3];
			break;
		case"Pakistan":
			OpponentTeamImage.sprite = _Flags [4];
			break;
		case"Sri Lanka":
			OpponentTeamImage.sprite = _Flags [5];
			break;
		case"England":
			OpponentTeamImage.sprite = _Flags [6];
			break;
		case"West Indies":
			OpponentTeamImage.sprite = _Flags [7];
			break;
			
		}
        ScoreGeneratorScript._inst.GenerateScore();
OpponentTextScript.callEnable = true;
GameConstants.setOpponentColor(Tournament2OpponentTeamText.text);
		GameConstants.isFinal = true;
	}
	// Update is called once per frame
	void Update () {


		// Every frame in round one, resets the heading from _Nextqualifier, overriding whatever
		// text nextOpponent set.
		if(!_Nextqualifier && GameConstants.currentRound==1)
		{
			MatchText.text = "QUALIFIER ROUND 1";
		}
		else if(_Nextqualifier && GameConstants.currentRound==1 )
		{
			MatchText.text = "QUALIFIER ROUND 2"; 
			
		}
	}
}

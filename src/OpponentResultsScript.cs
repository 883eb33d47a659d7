/*
 * Simulates the results of matches between computer-controlled teams, using
 * GameConstants.matchesPlayed to decide which fixtures to settle. The round methods map the
 * current match count to fixed pairings and pass each pair to one of the declare methods. Each
 * declare method reads a points array from PlayerPrefsX, gives 3 points to a randomly chosen side
 * and 1 to the other, and writes the whole array back. tournament3Results instead adds fixed
 * increments to two group arrays. Every call reloads and resaves its array, so the stored arrays
 * must already exist and be long enough for the indices used, which go up to 6.
 */
using UnityEngine;
using System;

public class OpponentResultsScript : MonoBehaviour
{

		//==============================================
	// Tournament 2 
	//==============================================
	
	public void tournament2Round2Matches() {
		// Cases 0 to 2 play each pair among teams 0, 1 and 2 once, and the team whose index equals
		// matchesPlayed sits out. Any other count awards nothing.
		switch (GameConstants.matchesPlayed) {
			case 0:
				declareWinner2Round2Matches(1, 2);
			break;
			
			case 1:
				declareWinner2Round2Matches(0, 2);
			break;
			
			case 2:
				declareWinner2Round2Matches(0, 1);
			break;
		}
	}
	
	public void opponentTeams() {
		// Across cases 0 to 6 the 21 fixtures cover every pair of teams 0 to 6 exactly once, three
		// per call. In each case the team whose index equals matchesPlayed has no fixture; for
		// example, team 3 is idle when matchesPlayed is 3.
		switch (GameConstants.matchesPlayed)
		{
			case 0:
				declareWinner(1, 2);
				declareWinner(3, 4);
				declareWinner(5, 6);
				break;
			case 1:	
				declareWinner(0, 2);
				declareWinner(3, 5);
				declareWinner(4, 6);
				break;
			case 2:
				declareWinner(0, 1);
				declareWinner(3, 6);
				declareWinner(4, 5);
				break;
			case 3:
				declareWinner(0, 5);
				declareWinner(1, 6);
				declareWinner(4, 2);
				break;
			case 4:
				declareWinner(0, 6);
				declareWinner(1, 3);
				declareWinner(2, 5);
				break;
			case 5:	
				declareWinner(0, 3);
				declareWinner(1, 4);
				declareWinner(2, 6);
				break;
			case 6:
				declareWinner(0, 4);
				declareWinner(1, 5);
				declareWinner(2, 3);
				break;
		}
	}
	
	/// <summary>
	/// Results here are fixed rather than random. Group A uses indices 0 to 5, and group B uses 0
	/// to 6. In cases 0 to 5, the A index equal to matchesPlayed is left untouched. The "+= 0"
	/// lines leave their value unchanged.
	/// </summary>
	public void tournament3Results() {
		// Both arrays must already be stored with at least 6 (A) and 7 (B) entries, or the indexed
		// adds below go out of range.
		int[] teamAPoints = PlayerPrefsX.GetIntArray("Opponent A Teams Points");
		int[] teamBPoints = PlayerPrefsX.GetIntArray("Opponent B Teams Points");
		
		switch (GameConstants.matchesPlayed) {
			case 0:
				teamAPoints[1] += 3;
				teamAPoints[2] += 3;
				teamAPoints[3] += 1;
				teamAPoints[4] += 1;
				teamAPoints[5] += 0;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 3;
				teamBPoints[2] += 3;
				teamBPoints[3] += 1;
				teamBPoints[4] += 1;
				teamBPoints[5] += 1;
				teamBPoints[6] += 0;
			break;
			
			case 1:
				teamAPoints[0] += 3;
				teamAPoints[2] += 3;
				teamAPoints[3] += 1;
				teamAPoints[4] += 0;
				teamAPoints[5] += 1;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 3;
				teamBPoints[2] += 3;
				teamBPoints[3] += 1;
				teamBPoints[4] += 1;
				teamBPoints[5] += 0;
				teamBPoints[6] += 1;
			break;
			
			case 2:
				teamAPoints[0] += 3;
				teamAPoints[1] += 3;
				teamAPoints[3] += 0;
				teamAPoints[4] += 1;
				teamAPoints[5] += 1;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 3;
				teamBPoints[2] += 1;
				teamBPoints[3] += 3;
				teamBPoints[4] += 0;
				teamBPoints[5] += 1;
				teamBPoints[6] += 1;
			break;
			
			case 3:
				teamAPoints[0] += 3;
				teamAPoints[1] += 0;
				teamAPoints[2] += 3;
				teamAPoints[4] += 1;
				teamAPoints[5] += 1;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 1;
				teamBPoints[2] += 3;
				teamBPoints[3] += 0;
				teamBPoints[4] += 1;
				teamBPoints[5] += 3;
				teamBPoints[6] += 1;
								
			break;
			
			case 4:
				teamAPoints[0] += 0;
				teamAPoints[1] += 3;
				teamAPoints[2] += 1;
				teamAPoints[3] += 3;
				teamAPoints[5] += 1;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 3;
				teamBPoints[2] += 0;
				teamBPoints[3] += 1;
				teamBPoints[4] += 1;
				teamBPoints[5] += 1;
				teamBPoints[6] += 3;
			break;
			
			case 5:
				teamAPoints[0] += 1;
				teamAPoints[1] += 3;
				teamAPoints[2] += 0;
				teamAPoints[3] += 1;
				teamAPoints[4] += 3;
				
				teamBPoints[0] += 3;
				teamBPoints[1] += 0;
				teamBPoints[2] += 3;
				teamBPoints[3] += 3;
				teamBPoints[4] += 1;
				teamBPoints[5] += 1;
				teamBPoints[6] += 1;
			break;
			
			case 6:	
				teamAPoints[0] += 1;
				teamAPoints[1] += 3;
				teamAPoints[2] += 3;
				teamAPoints[3] += 1;
				teamAPoints[4] += 3;
				teamAPoints[5] += 1;
				
				teamBPoints[0] += 0;
				teamBPoints[1] += 3;
				teamBPoints[2] += 3;
				teamBPoints[3] += 1;
				teamBPoints[4] += 3;
				teamBPoints[5] += 1;
				teamBPoints[6] += 1;
			break;
		}
		
		// Both arrays are saved after the switch, so a match count outside 0 to 6 writes them back
		// unchanged.
		PlayerPrefsX.SetIntArray("Opponent A Teams Points", teamAPoints);
		PlayerPrefsX.SetIntArray("Opponent B Teams Points", teamBPoints);
	}
//==============================================
	// Tournament 3 Round 2  
	//==============================================
	
	public void tournament3Round2Results()
	{
		// Five teams (0 to 4) play a full round robin over cases 0 to 4, ten fixtures in all, with
		// the team equal to matchesPlayed idle each time. The results go to the same "Round 2"
		// array that tournament2Round2Matches uses.
		switch (GameConstants.matchesPlayed)
		{	
			case 0:
				declareWinner2Round2Matches(1, 2);
				declareWinner2Round2Matches(3, 4);
			break;
			
			case 1:
				declareWinner2Round2Matches(0, 3);
				declareWinner2Round2Matches(2, 4);
			break;
			
			case 2:
				declareWinner2Round2Matches(0, 4);
				declareWinner2Round2Matches(1, 3);
			break;
						
			case 3:
				declareWinner2Round2Matches(0, 2);
				declareWinner2Round2Matches(1, 4);
			break;
				
			case 4:
				declareWinner2Round2Matches(0, 1);
				declareWinner2Round2Matches(2, 3);
			break;
		}
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the maximum, so winner is 0 or 1. For example,
	/// declareWinner(3, 4) with winner 1 adds 3 points to team 4 and 1 point to team 3, then
	/// returns 4, the team index rather than the slot.
	/// </summary>
	public int declareWinner(int team1, int team2) {
		int[] teams = { team1, team2 };
		int[] teamsPoints = PlayerPrefsX.GetIntArray("Opponent Teams Points");
		
		/* Pick a random team to award point to */
		int winner = UnityEngine.Random.Range(0, 2);
		teamsPoints[teams[winner]] = teamsPoints[teams[winner]] + 3;

		/* Pick the other team to award point to*/
		if (winner == 0) {
			teamsPoints[teams[1]] = teamsPoints[teams[1]] + 1;
		} else {
			teamsPoints[teams[0]] = teamsPoints[teams[0]] + 1;
		}

		// The array is saved on every call, so the next call in the same case reads the updated
		// totals.
		PlayerPrefsX.SetIntArray("Opponent Teams Points", teamsPoints);
		
		return teams[winner];
	}

	/// <summary>
	/// Uses the same 3/1 scoring as declareWinner, but stores it under the round 2 key.
	/// </summary>
	public int declareWinner2Round2Matches(int team1, int team2) {
		int[] teams = { team1, team2 };
		int[] teamsPoints = PlayerPrefsX.GetIntArray("Opponent Teams Round 2 Points");

		/* Pick a random team to award point to */
		int winner = UnityEngine.Random.Range(0, 2);
		teamsPoints[teams[winner]] = teamsPoints[teams[winner]] + 3;

		/* Pick the other team to award point to*/
		if (winner == 0) {
			teamsPoints[teams[1]] = teamsPoints[teams[1]] + 1;
		} else {
			teamsPoints[teams[0]] = teamsPoints[teams[0]] + 1;
		}

		PlayerPrefsX.SetIntArray("Opponent Teams Round 2 Points", teamsPoints);
		
		return teams[winner];
	}
	
	/// <summary>
	/// Uses the same 3/1 scoring, but on the group A array that tournament3Results also updates.
	/// </summary>
	public int declareGrpAWinner(int team1, int team2) {
		int[] teams = { team1, team2 };
		int[] teamsPoints = PlayerPrefsX.GetIntArray("Opponent A Teams Points");

		/* Pick a random team to award point to */
		int winner = UnityEngine.Random.Range(0, 2);
		teamsPoints[teams[winner]] = teamsPoints[teams[winner]] + 3;

		/* Pick the other team to award point to*/
		if (winner == 0) {
			teamsPoints[teams[1]] = teamsPoints[teams[1]] + 1;
		} else {
			teamsPoints[teams[0]] = teamsPoints[teams[0]] + 1;
		}

		PlayerPrefsX.SetIntArray("Opponent A Teams Points", teamsPoints);
		
		return teams[winner];
	}
	
}

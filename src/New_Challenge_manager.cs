using UnityEngine;
using System.Collections;

public class New_Challenge_manager : MonoBehaviour {

	public static bool normalMatchLost, normalMatchWon;
	public static int totalGamePlayNum;
	public static int match_Region;

	bool matchOver;

	// After runs are scored: the match is won once the score passes the target
	public void CheckMatchWon (int score, int over, int wickets, int oppScore)
	{
		if (!matchOver && score > oppScore) {
			matchOver = true;
			totalGamePlayNum++;
			GetComponent<MatchManager> ().Win ();
		}
	}

	// Every other end of a match (MatchManager.DelayLose, with the game time stopped): the match is lost
	public IEnumerator Challenge_lose ()
	{
		if (!matchOver) {
			matchOver = true;
			totalGamePlayNum++;
			GetComponent<MatchManager> ().Lose ();
		}
		yield break;
	}
}

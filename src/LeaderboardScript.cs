/*
 * Keeps the winning streak and top scorer as static counters and reports both to the Social API,
 * opening the leaderboard UI after each successful report.
 */
using UnityEngine;

public class LeaderboardScript : MonoBehaviour {

	public static int winningStreak = 0;
	public static int topScorer;

	public static void IncrementWinningStreak() {
		
		winningStreak++;
	}

	public static void ResetWinningStreak(){
	
		winningStreak = 0;
	}

	public static void SubmitScoresToLeaderboard(){
        Social.ReportScore(winningStreak, "HIGHEST_STREAK_LEADERBOARD_ID", success =>{
            if(success){
                Social.ShowLeaderboardUI();
                // Only the streak callback resets GooglePlusScript.leaderboardButtonPressed, and
                // it does so on success and failure alike.
                GooglePlusScript.leaderboardButtonPressed = false;
            }
            else{
                GooglePlusScript.leaderboardButtonPressed = false;
                Debug.Log("Leaderboard Score not submitted");
            }
        });

        // Sent independently, so its callback may run before or after the streak report's.
        Social.ReportScore(topScorer, "TOP_SCORER_LEADERBOARD_ID", success =>{
            if(success){
                Social.ShowLeaderboardUI();
            }
            else{
                Debug.Log("Leaderboard Score not submitted");
            }
        });
    }
}

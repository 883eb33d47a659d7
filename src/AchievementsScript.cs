using UnityEngine;

public class AchievementsScript : MonoBehaviour {

	// Earned in Super Scorer: more than five powershots from one innings, and more than 100 runs
	public static bool isPowerShotMan, isSuperCentury;

	// The runs scored in all matches count toward the 1000 runs achievement
	public static void IncrementAchievementRuns(int runs){
		if (runs > 0) {
			PlayerPrefs.SetInt ("AchievementRuns", PlayerPrefs.GetInt ("AchievementRuns") + runs);
			Social.ReportProgress("RUNS_ACHIEVEMENT_ID", Mathf.Min (100, PlayerPrefs.GetInt ("AchievementRuns") / 10f), success => { });
		}
	}

	// The challenges of SelectChallengeScreen (TransitionEffect.SelectChallenge), each kept as "Challenge<n>" = 2 once won
	const int challenges = 50;

	public static void CountChallengesAndSubmit(){
		int challengesDone = 0;
		for (int i = 1; i <= challenges; i++) {
			if (PlayerPrefs.GetInt ("Challenge" + i) == 2) {
				challengesDone++;
			}
		}
		Social.ReportProgress("CHALLENGES_ACHIEVEMENT_ID", challengesDone * 100.0 / challenges, success =>{
			if(!success){
				Debug.Log("Achievement progress not submitted");
			}
		});
	}
}

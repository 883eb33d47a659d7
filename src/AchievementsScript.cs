using UnityEngine;

public class AchievementsScript : MonoBehaviour {

	public static void CountChallengesAndSubmit(){
		int challengesDone = 0;
		for (int i = 1; i <= 20; i++) {
			if (PlayerPrefs.GetInt ("Challenge" + i) == 2) {
				challengesDone++;
			}
		}
		Social.ReportProgress("CHALLENGES_ACHIEVEMENT_ID", challengesDone * 100.0 / 20, success =>{
			if(!success){
				Debug.Log("Achievement progress not submitted");
			}
		});
	}
}

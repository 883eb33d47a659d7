/*
 * Keeps the last awakened end screen in a static field and reports full progress for each
 * achievement AchievementsScript has flagged.
 */
using UnityEngine;

public class EndScreenScript : MonoBehaviour {

	public static EndScreenScript _inst;

	void Awake () {
		_inst = this;
	}

	// Reports the achievements the player has earned
	public void LogAchivements () {
		if (AchievementsScript.isSuperCentury) {
			Social.ReportProgress ("SUPER_CENTURY_ACHIEVEMENT_ID", 100, success => { });
		}
		if (AchievementsScript.isPowerShotMan) {
			Social.ReportProgress ("POWER_SHOT_MAN_ACHIEVEMENT_ID", 100, success => { });
		}
	}
}

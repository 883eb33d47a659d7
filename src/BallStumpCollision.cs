using UnityEngine;

// The stumps: a ball that no shot reached comes here. A wide is called as one; any other ball may hit the stumps
// (bowled, but not out on a free hit), be called a no-ball, or pass them for a dot ball.
public class BallStumpCollision : MonoBehaviour
{
	public static bool isWideGiven;

	void OnTriggerEnter (Collider col)
	{
		if (col.name != "ball" || CollisionScript.isHit) {
			return;
		}
		MatchManager match = MatchManager.instance;
		int chance = Random.Range (0, 10);
		if (MatchManager.isWideBall) {
			if (!isWideGiven) {
				isWideGiven = true;
				match.StartCoroutine (match.wideRunUpdate ());
			}
		} else if (chance < 3) {
			if (MatchManager.isFreeHit) {
				match.StartCoroutine (match.PlayNotOutPopup ());
			} else {
				if (GameConstants.soundStatus == 1) {
					SoundManager.PlayBowled ();
				}
				match.skills.Umpire.SetInteger ("UmpireAction", 6);
				match.Out ();
			}
		} else if (chance == 3) {
			match.NoBall ();
		}
	}
}

/*
 * Detects the ball entering the bat's trigger, plays the hit sound, hides the ball and clears both
 * power-shot flags on MatchScript. It then has BatsmanSkills play the stroke picked by
 * GameConstants.shotNumber. The static isHit flag blocks any further contact until a coroutine
 * shows the ball again three seconds later.
 */
using UnityEngine;
using System.Collections;

public class CollisionScript : MonoBehaviour {

	public BatsmanSkills skills;

	/// <summary>
	/// This flag is static, so every CollisionScript instance shares it. It is true from the moment
	/// of a hit until SettoIdle finishes.
	/// </summary>
	public static bool isHit;

	// Use this for initialization
	void Awake () {
	}

	void OnTriggerEnter(Collider col) {
		if(col.name == "ball" && !isHit) {
			if(GameConstants.soundStatus == 1) {
				SoundManager.PlayHit();
			}

			col.gameObject.SetActive(false);

			isHit = true;
			ShotNumber();

			MatchScript._inst.ispowerShotActive = false;
			MatchScript.isPowerShot = false;

			StartCoroutine(SettoIdle(0, col.gameObject));
		}
		else {
		}
	}

	void ShotNumber() {
		int battingRange;

		// Only matches outside net practice and normal mode use the current batsman's skill. Net
		// practice and normal mode both fix the range at 3.
		if(!GameConstants.isNetPractice && !GameConstants.isNormalMode) {
			battingRange = MatchManager.currentBatsmanSkill;
		}
		else if(GameConstants.isNetPractice) {
			battingRange = 3;
		}
		else if(GameConstants.isNormalMode) {
			battingRange = 3;
		}
		else {
			battingRange = 5;
		}

		switch (GameConstants.shotNumber) {
			case 1: skills.OffDrive(battingRange);
			break;

			case 2: skills.DefensiveShot(battingRange);
			break;

			case 3: skills.CoverDrive(battingRange);
			break;

			case 4: skills.GroundCoverDrive(battingRange);
			break;

			case 5: skills.SquareDrive(battingRange);
			break;

			case 6: skills.SquareCut(battingRange);
			break;

			case 7: skills.LateCut(battingRange);
			break;

			case 8: skills.ReverseSweep(battingRange);
			break;

			case 9: skills.OnDrive(battingRange);
			break;

			case 10: skills.Helicopter(battingRange);
			break;

			case 11: skills.DilScoop(battingRange);
			break;

			case 12: skills.PaddleSweep(battingRange);
			break;

			case 13: skills.Sweep(battingRange);
			break;

			case 14: skills.LegGlance(battingRange);
			break;

			case 15: skills.PullShot(battingRange);
			break;

			case 16: skills.OnDriveLoft(battingRange);
			break;

			case 17: skills.Hook(battingRange);
			break;

			case 18: skills.StraightShot(battingRange);
			break;

			case 19: skills.DownTheWicket(battingRange);
			break;

			// Any shot number outside 1–19, including 0, falls back to a defensive shot.
			default: skills.DefensiveShot(battingRange);
			break;
		}
	}

	/// <summary>
	/// Shows again the same ball object that was hidden on contact, and only then clears isHit so
	/// the next contact counts.
	/// </summary>
	IEnumerator SettoIdle(int num, GameObject ball) {
		yield return new WaitForSeconds(3f);
		isHit = false;
		ball.SetActive(true);
	}

	// Update is called once per frame
	void Update () {

	}
}

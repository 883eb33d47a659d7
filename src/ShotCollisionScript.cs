/*
 * When the ball enters this trigger, hides it and maps GameConstants.shotNumber to an animation
 * number. Two coroutines then run. One plays the after-hit ball animation and, about three seconds
 * later, shows the ball at index playBallNumber again. The other pulses the bowler's BallNo
 * parameter and then clears GameConstants.isShotHit. A private isHit flag ignores further contacts
 * until the ball comes back.
 */
using UnityEngine;
using System.Collections;

public class ShotCollisionScript : MonoBehaviour {

	public GameObject afterHitBall;
	public GameObject[] balls;

	public Animator ballAnim;
	public Animator bowlerAnim;

	private bool isHit = false;

	private int ballHitNumber;

	// Use this for initialization
	void Start () {
		Debug.Log("I am running!");
	}

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.name == "ball" && isHit == false) {
			isHit = true;
			col.transform.gameObject.SetActive(false);
			getBallAnimationNumber();

			StartCoroutine(ShowBallAnim(ballHitNumber));
			StartCoroutine(SettoIdle(0));
		}
	}

	/// <summary>
	/// Several shots share one animation; for example, shots 5, 6 and 7 all give 10. For a shot
	/// number outside 1–16, ballHitNumber keeps its previous value, which is 0 before the first
	/// hit.
	/// </summary>
	void getBallAnimationNumber() {
		switch (GameConstants.shotNumber) {
			case 1:
			ballHitNumber = 4;
			break;

			case 2:
			ballHitNumber = 5;
			break;

			case 3:
			ballHitNumber = 2;
			break;

			case 4:
			ballHitNumber = 1;
			break;

			case 5:
			ballHitNumber = 10;
			break;

			case 6:
			ballHitNumber = 10;
			break;

			case 7:
			ballHitNumber = 10;
			break;

			case 8:
			ballHitNumber = 11;
			break;

			case 9:
			ballHitNumber = 8;
			break;

			case 10:
			ballHitNumber = 8;
			break;

			case 11:
			ballHitNumber = 7;
			break;

			case 12:
			ballHitNumber = 6;
			break;

			case 13:
			ballHitNumber = 9;
			break;

			case 14:
			ballHitNumber = 9;
			break;

			case 15:
			ballHitNumber = 12;
			break;

			case 16:
			ballHitNumber = 8;
			break;
		}
	}

	IEnumerator SettoIdle(int num) {
		yield return new WaitForSeconds(0.1f);
		bowlerAnim.SetInteger("BallNo", num);
		// The parameter is set and then reset to 0 after a zero-length wait, so it holds its value
		// only briefly and the animator reads it as a pulse.
		yield return new WaitForSeconds(0f);
		bowlerAnim.SetInteger("BallNo", 0);

		yield return new WaitForSeconds(3f);
		GameConstants.isShotHit = false;
	}

	IEnumerator ShowBallAnim(int num) {
		yield return new WaitForSeconds(0.1f);

		ballAnim.SetInteger("ShotPlayed", num);
		afterHitBall.gameObject.SetActive(true);

		yield return new WaitForSeconds(0f);
		ballAnim.SetInteger("ShotPlayed", 0);

		yield return new WaitForSeconds(3f);
		balls[GameConstants.playBallNumber].gameObject.SetActive(true);

		isHit = false;
	}
}

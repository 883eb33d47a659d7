/*
 * Plays batting animations. Each hit picks a shot number, stores it in GameConstants.shotNumber
 * and briefly sets the Animator's ShotNumber parameter before resetting it to 0.
 */
using UnityEngine;
using System.Collections;
using System;

public class TestScript : MonoBehaviour {

	public Animator shotAnim;
	int ShotNumber;
	public GameObject[] bowlerBall;

    public BowlerScript bowler;

	// Use this for initialization
	void Start () {
		
	}

	public void hitShotLeft() {
		// Integer Range excludes the maximum, so left shots are numbered 9 to 15.
		ShotNumber = UnityEngine.Random.Range(9, 16);
		GameConstants.shotNumber = ShotNumber;
		StartCoroutine(PlayShotAnimation(ShotNumber));
	}
	
	public void hitShotRight() {
        PlayShot();
		GameConstants.shotNumber = ShotNumber;
		StartCoroutine(PlayShotAnimation(ShotNumber));
	}
	
	/// <summary>
	/// Only a fast bowler with ball type 1 sets ShotNumber: timing 2 or lower gives 5, anything
	/// higher gives 6. Every other case keeps the previous value, which is 0 before any shot.
	/// </summary>
	void PlayShot() {
		if(bowler.bowlerType == "Fast")
		{
			int ballType = BowlerScript.GetBallNumber();
			if(ballType == 1){
				if (BowlTiming.GetBallTiming() <= 2) {
					ShotNumber = 5;
				} else {
					ShotNumber = 6;
				}
			}
		}
	}
	
	/* Start playing animations and returning reload delay */
	IEnumerator PlayShotAnimation(int num)
    {
        // A "miss" timing still marks the shot as hit before the animation plays.
        if (GameConstants.shotTimings == "miss") {
            GameConstants.isShotHit = true;
        }
        yield return new WaitForSeconds(0.1f);
        shotAnim.SetInteger("ShotNumber", num);
        // A zero-second wait still yields at least one frame, so the parameter is held for a frame
        // and then reset. This lets the same number trigger again.
        yield return new WaitForSeconds(0.0f);
        shotAnim.SetInteger("ShotNumber", 0);
    }	
}

using UnityEngine;
using System.Collections;

// The shots a batsman plays: each shot, given the batting range (the batsman's skill, 1 to 5), decides what the
// ball that reached the bat gives, runs or a catch, and hands it to the match.
public class BatsmanSkills : MonoBehaviour
{
	// Each bowler's ball (the objects named "ball"), and the one now in play
	public GameObject[] balls;
	public GameObject thrownBall;
	public Animator Umpire;

	public void SetThrownBall ()
	{
		SetThrownBall (GameConstants.playBallNumber);
	}

	public void SetThrownBall (int bowler)
	{
		thrownBall = balls [bowler];
	}

	// Each shot: its risk of a catch (in percent, for the weakest batsman) and the runs it can give, worst first
	public void DefensiveShot (int battingRange) { Play (battingRange, 0, 0, 0, 1); }
	public void OffDrive (int battingRange) { Play (battingRange, 10, 0, 1, 2, 4); }
	public void CoverDrive (int battingRange) { Play (battingRange, 10, 1, 2, 4); }
	public void GroundCoverDrive (int battingRange) { Play (battingRange, 5, 0, 1, 2, 4); }
	public void SquareDrive (int battingRange) { Play (battingRange, 10, 1, 2, 4); }
	public void SquareCut (int battingRange) { Play (battingRange, 15, 1, 2, 4); }
	public void LateCut (int battingRange) { Play (battingRange, 15, 1, 2, 3, 4); }
	public void ReverseSweep (int battingRange) { Play (battingRange, 30, 1, 2, 4, 6); }
	public void OnDrive (int battingRange) { Play (battingRange, 10, 0, 1, 2, 4); }
	public void Helicopter (int battingRange) { Play (battingRange, 35, 2, 4, 6); }
	public void DilScoop (int battingRange) { Play (battingRange, 35, 2, 4, 6); }
	public void PaddleSweep (int battingRange) { Play (battingRange, 20, 1, 2, 4); }
	public void Sweep (int battingRange) { Play (battingRange, 20, 1, 2, 4); }
	public void LegGlance (int battingRange) { Play (battingRange, 10, 1, 2, 4); }
	public void PullShot (int battingRange) { Play (battingRange, 25, 1, 2, 4, 6); }
	public void OnDriveLoft (int battingRange) { Play (battingRange, 30, 2, 4, 6); }
	public void Hook (int battingRange) { Play (battingRange, 35, 4, 6); }
	public void StraightShot (int battingRange) { Play (battingRange, 20, 1, 2, 4, 6); }
	public void DownTheWicket (int battingRange) { Play (battingRange, 40, 4, 6); }

	// A powershot always gives the shot's best; otherwise a catch is likelier the weaker the batsman (the batting
	// coach makes him one better), and a strong batsman gets the better of two tries, a weak one the worse.
	void Play (int battingRange, int risk, params int[] runs)
	{
		int range = Mathf.Clamp (battingRange + (GameConstants.isBattingCoachOn ? 1 : 0), 1, 5);
		if (MatchScript.isPowerShot) {
			Score (runs [runs.Length - 1]);
		} else if (Random.Range (0, 100) < risk * (6 - range) / 5) {
			Umpire.SetInteger ("UmpireAction", 6);
			MatchManager.instance.Out ();
		} else {
			int first = Random.Range (0, runs.Length), second = Random.Range (0, runs.Length);
			int pick = range >= 4 ? Mathf.Max (first, second) : range <= 2 ? Mathf.Min (first, second) : first;
			Score (runs [pick]);
		}
	}

	// Runs go to the match; in a tournament the runs that pass the target win it, as CheckMatchWon does in the other modes
	void Score (int runs)
	{
		MatchManager match = MatchManager.instance;
		match.SetScore (runs);
		if (!GameConstants.isNetPractice && !GameConstants.isNormalMode && !GameConstants.isChallengeMode) {
			StartCoroutine (CheckMatchWon (match));
		}
	}

	IEnumerator CheckMatchWon (MatchManager match)
	{
		yield return new WaitForSeconds (1.5f);
		yield return new WaitForEndOfFrame ();
		match.GetComponent<New_Challenge_manager> ().CheckMatchWon (match.yourScore, match.yourOver, match.yourWickets, match.opponentScore);
	}
}

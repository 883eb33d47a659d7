// What the match scene's animation clips and colliders do, and nothing else: a bowled ball is in
// flight for a fixed time, sending the bowler's clip its timing events (1 early, 2 right, 3 late); a shot played
// meanwhile reaches the bat (CollisionScript gets the ball's collider), a ball not hit reaches the stumps
// (BallStumpCollision gets it). In Super Scorer a ball hit and not caught flies on to the board on the side of the
// shot (Board_points on the hit ball gets that board's collider). Runs, outs, wides, no-balls and points are decided
// by the game's own classes.
using System;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

public class MatchArt : MonoBehaviour
{
	/// <summary>
	/// Seconds from release to the stumps, the same for every ball.
	/// </summary>
	const float Flight = 1.2f;

	BowlerScript bowler;
	BatsmanSkills skills;
	MatchScript match;
	CollisionScript bat;
	BallStumpCollision stumps;
	/// <summary>
	/// Below zero while no ball is in flight; otherwise the seconds the current ball has flown.
	/// </summary>
	float flown = -1f;
	int timing;

	void Start()
	{
		bowler = GameObject.Find("BowlerScript").GetComponent<BowlerScript>();
		skills = GameObject.Find("BatsmanSkills").GetComponent<BatsmanSkills>();
		match = GameObject.Find("MatchScript").GetComponent<MatchScript>();
		bat = GameObject.Find("bat").GetComponent<CollisionScript>();
		stumps = GameObject.Find("stumps").GetComponent<BallStumpCollision>();
	}

	void Update()
	{
		if (flown < 0f)
		{
			if (bowler.bowlerAnim[bowler.bowlerAnimValue].GetInteger("BowlID") == 0 || skills.thrownBall == null || !skills.thrownBall.activeSelf)
			{
				return;
			}
			Console.WriteLine("ball bowled: play a shot");
			flown = 0f;
			// Zero, so the first frame of each ball always sends event 1.
			timing = 0;
		}
		// Thirds of the flight. At 0.5 s, 0.5 * 3 / 1.2 = 1.25, which gives event 2; from 1.2 s
		// on, Min holds it at 3.
		int now = Math.Min(3, (int)(flown * 3 / Flight) + 1);
		if (now != timing)
		{
			timing = now;
			bowler.bowlerTypes[bowler.bowlerAnimValue].GetComponent<BowlTiming>().BallEvent(now);
		}
		Animator batsman = MatchManager.RightHanded ? match.RightHandBatsman : match.LeftHandBatsman;
		if (batsman.GetInteger("ShotNumber") != 0)
		{
			flown = -1f;
			// Read before the bat's trigger, since that trigger can change the count; an unchanged
			// count afterwards means the hit was not caught.
			int wickets = MatchManager.instance.yourWickets;
			Trigger(bat, skills.thrownBall);
			if (GameConstants.isNetPractice && MatchManager.instance.yourWickets == wickets)
			{
				Trigger(GameObject.Find("hitBall").GetComponent<Board_points>(), GameObject.Find(Board(GameConstants.shotNumber)));
			}
			return;
		}
		// Scaled by Time.timeScale, so at a scale of 0 the ball stays where it is.
		flown += Host.FrameSeconds * Time.timeScale;
		if (flown >= Flight)
		{
			flown = -1f;
			Trigger(stumps, skills.thrownBall);
		}
	}

	/// The board a shot flies to: straight shots to the centre, off-side shots to the side the batsman faces, leg-side
	/// shots to the other.
	static string Board(int shot)
	{
		if (shot == 2 || shot == 11 || shot >= 18)
		{
			return "Screen_Center";
		}
		// Shot 5 goes right for a right-hander and left for a left-hander; shot 12 goes the other
		// way.
		return (shot <= 8) == MatchManager.RightHanded ? "Screen_Right" : "Screen_Left";
	}

	/// One collider enters the other's trigger: the ball the bat's or the stumps', a board the hit ball's.
	static void Trigger(MonoBehaviour target, GameObject other)
	{
		// The target's class must declare OnTriggerEnter as a non-public instance method; with
		// BindingFlags.NonPublic, a public one is not found.
		target.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(target, new object[] { other.GetComponent<Collider>() });
	}
}

// What the match scene's animation clips and colliders do (DESIGN.md), and nothing else: a bowled ball is in
// flight for a fixed time, sending the bowler's clip its timing events (1 early, 2 right, 3 late); a shot played
// meanwhile reaches the bat (CollisionScript gets the ball's collider), a ball not hit reaches the stumps
// (BallStumpCollision gets it). Runs, outs, wides and no-balls are decided by the game's own classes.
using System;
using System.Reflection;
using UnityEngine;
using UnityStandIn;

public class MatchArt : MonoBehaviour
{
	const float Flight = 1.2f;

	BowlerScript bowler;
	BatsmanSkills skills;
	MatchScript match;
	CollisionScript bat;
	BallStumpCollision stumps;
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
			timing = 0;
		}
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
			Trigger(bat);
			return;
		}
		flown += Host.FrameSeconds * Time.timeScale;
		if (flown >= Flight)
		{
			flown = -1f;
			Trigger(stumps);
		}
	}

	/// The ball's collider enters the trigger of the bat or the stumps.
	void Trigger(MonoBehaviour target)
	{
		target.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(target, new object[] { skills.thrownBall.GetComponent<Collider>() });
	}
}

/*
 * Plain data holder pairing a team name with its points, through unchecked get/set properties.
 */
using UnityEngine;

public class OpponentTeams {
	
	private string teamName;
	
	private int teamPoints;

	public string TeamName {
		get {
			return teamName;
		}
		set{
			teamName = value;
		}
	}
	
	public int TeamPoints {
		get {
			return teamPoints;
		}
		set {
			teamPoints = value;
		}
	}
}

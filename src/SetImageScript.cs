/*
 * Sets a role icon on each of 14 player image slots, using the player types saved for the team
 * named in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class SetImageScript : MonoBehaviour {

	public Sprite captainIcon;
	public Sprite battingIcon;
	public Sprite bowlingIcon;
	public Sprite allrounderIcon;
	public Sprite keeperIcon;

	public Image[] images = new Image[14];
	
	string[] playertype = new string[14];

	public void getImages ()
	{
		playertype = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_PlayerType");

		for (int i = 0; i < 14; i++)
		{
			// The stored array needs at least 14 entries. Any other type, including null, gets the
			// captain icon.
			switch (playertype [i])
			{
				case "Batsman":		images [i].sprite = battingIcon;
									break;
				case "Bowler":		images [i].sprite = bowlingIcon;
									break;
				case "Keeper":		images [i].sprite = keeperIcon;
									break;
				case "AllRounder":	images [i].sprite = allrounderIcon;
									break;
				default:			images [i].sprite = captainIcon;
									break;
			}
		}
	}
}

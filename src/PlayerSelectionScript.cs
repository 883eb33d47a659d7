using UnityEngine;
using System.Collections;

public class PlayerSelectionScript : MonoBehaviour
{
	// Each team's squad (14 players): names, types, batting styles and skill indexes
	public TextAsset Squads;

	// A team that has no squad saved yet gets it from the squads file, in the profile and in its temp copy
	void Awake ()
	{
		Hashtable teams = (Hashtable)MiniJSONModified.jsonDecode (Squads.text);
		foreach (string team in teams.Keys) {
			if (PlayerPrefsX.GetStringArray (team + "_Players").Length == 0) {
				Hashtable squad = (Hashtable)teams [team];
				string[] players = (string[])((ArrayList)squad ["Players"]).ToArray (typeof(string));
				string[] types = (string[])((ArrayList)squad ["PlayerType"]).ToArray (typeof(string));
				string[] styles = (string[])((ArrayList)squad ["BattingStyle"]).ToArray (typeof(string));
				int[] skillIndex = System.Array.ConvertAll (((ArrayList)squad ["SkillIndex"]).ToArray (), System.Convert.ToInt32);
				foreach (string suffix in new string[] { "", "Temp" }) {
					PlayerPrefsX.SetStringArray (team + "_Players" + suffix, players);
					PlayerPrefsX.SetStringArray (team + "_PlayerType" + suffix, types);
					PlayerPrefsX.SetStringArray (team + "_BattingStyle" + suffix, styles);
					PlayerPrefsX.SetIntArray (team + "_SkillIndex" + suffix, skillIndex);
				}
			}
		}
	}

	// Copies the team's profile into the temp profile that the manage-team screen edits (TournamentScript.assignPlayerProfile copies it back)
	public void SetPlayers ()
	{
		string team = PlayerPrefs.GetString ("PlayerTeam");
		PlayerPrefsX.SetStringArray (team + "_PlayersTemp", PlayerPrefsX.GetStringArray (team + "_Players"));
		PlayerPrefsX.SetStringArray (team + "_PlayerTypeTemp", PlayerPrefsX.GetStringArray (team + "_PlayerType"));
		PlayerPrefsX.SetStringArray (team + "_BattingStyleTemp", PlayerPrefsX.GetStringArray (team + "_BattingStyle"));
		PlayerPrefsX.SetIntArray (team + "_SkillIndexTemp", PlayerPrefsX.GetIntArray (team + "_SkillIndex"));
	}
}

using UnityEngine;

public class PlayerSelectionScript : MonoBehaviour
{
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

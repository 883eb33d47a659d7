using UnityEngine;
using System.Collections;

// Loads the score tables of the India-Pakistan matches and the challenges (each match's stored situation: score, over,
// wickets, target, and the fours and sixes it asks for, 100 for none) where they are not saved yet.
public class load_challenge_scores : MonoBehaviour {

	public static int[] _values;

	public TextAsset ChallengeScores;

	void Awake () {
		Hashtable tables = (Hashtable)MiniJSONModified.jsonDecode (ChallengeScores.text);
		foreach (string key in tables.Keys) {
			if (PlayerPrefsX.GetIntArray (key).Length == 0) {
				PlayerPrefsX.SetIntArray (key, System.Array.ConvertAll (((ArrayList)tables [key]).ToArray (), System.Convert.ToInt32));
			}
		}
	}
}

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
				ArrayList column = (ArrayList)tables [key];
				int[] values = new int[column.Count];
				for (int i = 0; i < values.Length; i++) {
					values [i] = System.Convert.ToInt32 (column [i]);
				}
				PlayerPrefsX.SetIntArray (key, values);
			}
		}
	}
}

using UnityEngine;

public class Challenge_win_lose_screen : MonoBehaviour {

	// The last match's scores, for the result screen
	public static int opponentScore, myScore, opponentWickets, myWickets;
}

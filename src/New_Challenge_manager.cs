using UnityEngine;

public class New_Challenge_manager : MonoBehaviour {

	public static bool normalMatchLost, normalMatchWon;
}

using UnityEngine;

public class BowlTiming : MonoBehaviour {

	private static int ballTiming;
	private static string ballType;

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Stores into a static field, so every instance shares the last timing set here.
	/// </summary>
	public void BallEvent(int e) {
		ballTiming = e;
	}

	public static int GetBallTiming() {
		return ballTiming;
	}

	// Update is called once per frame
	void Update () {

	}
}

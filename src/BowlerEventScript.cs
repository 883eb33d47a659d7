/*
 * Stores the string passed to BowlerTimingEvent in GameConstants.shotTimings.
 */
using UnityEngine;

public class BowlerEventScript : MonoBehaviour {

	public void BowlerTimingEvent (string timing) {

		GameConstants.shotTimings = timing;
	}
}

using UnityEngine;
using UnityEngine.UI;

// The match list scrolls a match a page: a newly chosen region's list starts at its first match, and coming back
// from a match's details it is where it was (LevelMatch keeps the position).
public class ScrollSnap : MonoBehaviour {

	public static ScrollSnap instance;
	public static float horizontalNormalisedPosition;

	int panelCount = 1;

	void Awake () {
		instance = this;
	}

	void OnEnable () {
		float pages = Mathf.Max (1, panelCount - 1);
		GetComponent<ScrollRect> ().horizontalNormalizedPosition = Mathf.Round (horizontalNormalisedPosition * pages) / pages;
	}

	public void SetPanelCount () {
		panelCount = New_Challenge_manager.matchesInRegion [MatchLocation.selectedLocation - 1];
		horizontalNormalisedPosition = 0f;
	}
}

/*
 * Holds a scroll rect, the powershot rect transforms and X and Y scale limits, 1 to 1.3 by
 * default.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowershotAnimation : MonoBehaviour {

	public ScrollRect myScrollRect;

	public RectTransform[] powershotRects;

	public float minXScale=1;
	public float maxXScale = 1.3f;
	public float minYScale=1;
	public float maxYScale=1.3f;

	public void UpdatePowershotAnimation () {

	

	}
}

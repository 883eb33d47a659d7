// Stand-in for the Unity Ads helper: a rewarded video is always ready and is reported as watched to the end, at
// the next frame, to the callback the game hands in.
using System;
using UnityEngine;

public static class UnityAdsHelper
{
	// The game's handler for a video watched to the end
	public static Action _handleFinished;

	public static bool IsReady()
	{
		return true;
	}

	public static void ShowAd(string zoneId, Action handleFinished, Action handleSkipped, Action handleFailed, Action onContinue)
	{
		Debug.Log("ads: video " + zoneId + " watched to the end");
		UnityStandIn.Host.Later(() => handleFinished?.Invoke());
	}
}

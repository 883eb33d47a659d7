// Stand-in for the MoPub ads SDK: banners and interstitials are always available; each call prints what the
// player would see.
using System;
using UnityEngine;

public enum MoPubAdPosition
{
	TopCenter
}

public static class MoPubAndroid
{
	public static void createBanner(string adUnitId, MoPubAdPosition position)
	{
		Debug.Log("ads: banner " + adUnitId + " created at " + position);
	}

	public static void showBanner(bool show)
	{
		Debug.Log(show ? "ads: banner shown" : "ads: banner hidden");
	}

	public static void requestInterstitialAd(string adUnitId, string keywords)
	{
		UnityStandIn.Host.Later(() => MoPubManager.InterstitialLoaded());
	}
}

public static class MoPubManager
{
	public static event Action onInterstitialLoadedEvent;

	internal static void InterstitialLoaded()
	{
		onInterstitialLoadedEvent?.Invoke();
	}
}

public static class MoPub
{
	public static void showInterstitialAd(string adUnitId)
	{
		Debug.Log("ads: interstitial " + adUnitId + " shown");
	}
}

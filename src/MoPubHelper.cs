/*
 * Wraps MoPub plugin calls for a top-centered banner and interstitial ads; a request subscribes
 * the caller's callback to the loaded event before asking for the ad.
 */
using UnityEngine;
using System;

public class MoPubHelper  {
    public static void CreateBanner(string mopubID)
    {
        MoPubAndroid.createBanner(mopubID, MoPubAdPosition.TopCenter);
    }
    public static void HideBanner()
    {
        MoPubAndroid.showBanner(false);
    }
    public static void ShowBanner()
    {
        MoPubAndroid.showBanner(true);
    }
    public static void RequestInterstitial(string adUnitId, Action oninterstitialloaded)
    {
        // Removing first keeps repeated requests from subscribing the same handler twice.
        MoPubManager.onInterstitialLoadedEvent -= oninterstitialloaded;
        MoPubManager.onInterstitialLoadedEvent += oninterstitialloaded;

        MoPubAndroid.requestInterstitialAd(adUnitId, string.Empty);
    }
    public static void ShowInterstitial(string adUnitId = "")
    {
        // Chooses the phone or tablet ad unit from the device check.
        MoPub.showInterstitialAd(DeviceCheckScript.isAndroidPhone() ? GameConstants.PhoneInterstitialID : GameConstants.TabInterstitialID);
    }

    public static void interstitialDidDismiss()
    {
    }
}

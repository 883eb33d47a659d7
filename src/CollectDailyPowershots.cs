/*
 * Starts a store rewarded video when the device has network access, and otherwise shows an Android
 * toast. It also shows the received popup while playing the earn panel's move-out animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class CollectDailyPowershots : MonoBehaviour {

	public GameObject powershotReceivedPopup;
	public Animator earnPSPanelAnim;

	/// <summary>
	/// Set in Awake; each new instance overwrites it.
	/// </summary>
	public static CollectDailyPowershots instance=null;

	void Awake()
	{
		instance = this;
	}

	void OnEnable () {
	
	}

	public void TakePowershot() {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            AdMaker.isStoreRewardedVideo = true;
            AdMaker.instance.ShowRewardedVideo();
        }
        else
            EtceteraAndroid.showToast("Internet not available", true);
	}

	public void ShowPowershotReceivedPopup()
	{
		powershotReceivedPopup.SetActive (true);
		earnPSPanelAnim.SetTrigger ("EarnPSMoveOut");
	}


}

/*
 * Runs the store screen. It fills price labels from cached strings and starts in-app purchases
 * through StoreHelper after network and billing checks. It also spends coins on trainer boosts,
 * grants a timed free 100-coin reward, opens and closes the shop panel, and shows rewarded video
 * ads or an error popup. State is shared through static classes (StoreHelper coin totals,
 * GameConstants flags, CareerScript counters) and through PlayerPrefs keys that store when the
 * free reward was last taken. Start waits half a second before reading prices and checking the
 * reward timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class StoreScript : MonoBehaviour {

	/// <summary>
	/// Btn_Free and TimeKeeper are always toggled opposite each other: one shows when the free
	/// reward is available, the other while it is waiting.
	/// </summary>
	public GameObject Btn_Free, TimeKeeper;
	public Text _10kprice,_30kprice,_50kprice,_20psprice,_50psprice,_100psprice;
	StoreVisibilityScript storevisiblity;
	public Transform ShopScreen;
	public Text[] power_shot__blue, power_shot_white, power_shot_price;
	/// <summary>
	/// Set in Awake only when it is still null, so the first StoreScript to wake keeps the
	/// reference.
	/// </summary>
	public static StoreScript _inst = null;
	/// <summary>
	/// Receives entries 5 to 9 of the stored price list in Start.
	/// </summary>
	public string[] locationUnlockPrice = new string[5];
	public string[] IAPItemPrices = new string[10];

	public GameObject AdPopUp;
	public Text PopUpText;
	
	void Awake(){

		
		if(_inst == null){
			_inst = this;
		}
	}

	// Use this for initialization
	IEnumerator Start () {
	
        // The StoreVisibilityScript must sit on the same GameObject; buyTrainers uses it to switch
        // to the coin tab.
        storevisiblity = GetComponent<StoreVisibilityScript>();

		yield return new WaitForSeconds(0.5f);

		// Replaces the default 10-slot array with whatever is stored. Entries 0 to 4 go to the
		// power shot price labels, and entries 5 and up go to locationUnlockPrice; for example,
		// entry 7 lands in locationUnlockPrice[2]. More than 10 entries would overrun
		// locationUnlockPrice.
		IAPItemPrices = PlayerPrefsX.GetStringArray("Item Prices");
		for(int i =0; i<IAPItemPrices.Length; i++){
			
			if(i < 5){
				power_shot_price[i].text = IAPItemPrices[i];
			}
			else{
				locationUnlockPrice[i-5] = IAPItemPrices[i];
				print (locationUnlockPrice[i-5]);
			}
		}
		// Runs once per Start, so the free-reward button only refreshes when the store is started
		// again.
		CheckTime();
		
	}

	/// <summary>
	/// The network check comes before the billing check. A coins string other than the three listed
	/// does nothing.
	/// </summary>
	public void buyCoins(string coins){
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (GameConstants.isBillingSupported)
			{
				switch (coins)
				{
					case "10000":
					StoreHelper.BuyProduct("com.ralnovan.wccc.10000coins", gameObject);
					break;
					case "30000":
					StoreHelper.BuyProduct("com.ralnovan.wccc.30000coins", gameObject);
					break;
					
					
					case "50000":
					StoreHelper.BuyProduct("com.ralnovan.wccc.50000coins", gameObject);
					break;
					default:
					break;
				}
			}
			else
			{
				GameConstants.BillingNotSupported();
			}
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	/// <summary>
	/// Compares the current clock with the hour, day, month and year saved by FreeCoins, and checks
	/// each field in turn. Saved hour 10 and current hour 14 gives 4, which unlocks the reward.
	/// Saved 20 and now 23 gives 3, so the day is checked next. The month and year checks catch
	/// rollovers where the day number drops, such as 31st to 1st. Keys never saved read as 0, so on
	/// a first run one of the checks passes.
	/// </summary>
	void CheckTime() {
		
		int hour = System.DateTime.Now.Hour - PlayerPrefs.GetInt("CurrentHour");
		if (hour >= 4)
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer", false);
		}
		else if (System.DateTime.Now.Day > PlayerPrefs.GetInt("CurrentDay"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer", false);
		}
		else if (System.DateTime.Now.Month > PlayerPrefs.GetInt("CurrentMonth"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer", false);
		}
		else if (System.DateTime.Now.Year > PlayerPrefs.GetInt("CurrentYear"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer", false);
		}
		else
		{
			Btn_Free.gameObject.SetActive(false);
			TimeKeeper.gameObject.SetActive(true);
			PlayerPrefsX.SetBool("VideoTimer", true);
		}
	}

    /// <summary>
    /// Grants the reward and refreshes the coin display, then stores the moment it was taken.
    /// CheckTime reads only the hour, day, month and year; minutes and seconds are stored but not
    /// compared there.
    /// </summary>
    public void FreeCoins()
    {
        StoreHelper.totalUserCoins += 100;
        CoinScript.CallUpdate(StoreHelper.totalUserCoins);
        Btn_Free.gameObject.SetActive(false);
        TimeKeeper.gameObject.SetActive(true);
        PlayerPrefs.SetInt("CurrentHour", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("CurrentMinute", System.DateTime.Now.Minute);
        PlayerPrefs.SetInt("CurrentSeconds", System.DateTime.Now.Second);

        /* Used to set the day, month and year for video time */
        PlayerPrefs.SetInt("CurrentDay", System.DateTime.Now.Day);
        PlayerPrefs.SetInt("CurrentMonth", System.DateTime.Now.Month);
        PlayerPrefs.SetInt("CurrentYear", System.DateTime.Now.Year);

        PlayerPrefsX.SetBool("VideoTimer", true);
    }

	/// <summary>
	/// The analytics event is logged before the purchase is started. Counts other than 25, 50, 75,
	/// 100 and 125 do nothing.
	/// </summary>
	public void buyPowerShots(string powershots){
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (GameConstants.isBillingSupported)
			{
				switch (powershots)
				{
					case "25":
					FlurryHelper.LogEvent("Get Power Shots 25");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.powershot1", gameObject);
					break;
					case "50":
					FlurryHelper.LogEvent("Get Power Shots 50");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.powershot2", gameObject);
					break;
					case "75":
					FlurryHelper.LogEvent("Get Power Shots 75");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.powershot3", gameObject);
					break;
					case "100":
					FlurryHelper.LogEvent("Get Power Shots 100");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.powershot4", gameObject);
					break;
					case "125":
					FlurryHelper.LogEvent("Get Power Shots 125");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.powershot5", gameObject);
					break;
				}
			}
			else
			{
				GameConstants.BillingNotSupported();
			}
		}			
		else
		{
			GameConstants.NoNetworkAvailable();
		}    
	}	

	public void buyLocationPack(){
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (GameConstants.isBillingSupported)
			{
				// Only regions 2 to 6 map to a pack (2 gives group 1, up to 6 giving group 5). Any
				// other region starts no purchase.
				switch(New_Challenge_manager.match_Region){
					case 2:
					FlurryHelper.LogEvent ("Unlock Pakistan Matches");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.matchgroup1", gameObject);
					break;
					case 3:
					FlurryHelper.LogEvent ("Unlock Canada Matches");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.matchgroup2", gameObject);
					break;
					case 4:
					FlurryHelper.LogEvent ("Unlock UAE Matches");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.matchgroup3", gameObject);
					break;
					case 5:
					FlurryHelper.LogEvent ("Unlock Rest of the World Matches");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.matchgroup4", gameObject);
					break;
					case 6:
					FlurryHelper.LogEvent ("Unlock World Cup Matches");
					StoreHelper.BuyProduct ("com.ralnovan.indvspak.matchgroup5", gameObject);
					break;
				}
			}
			else
			{
				GameConstants.BillingNotSupported();
			}
		}			
		else
		{
			GameConstants.NoNetworkAvailable();
		}    
	}
	
	/// <summary>
	/// Trainers are bought with in-game coins, so billing is not checked, but a network connection
	/// is still required. Costs are 300, 400 and 500 coins, and a balance exactly equal to the cost
	/// is enough. If the trainer is already on, nothing is deducted. With too few coins, the coin
	/// tab is shown instead.
	/// </summary>
	public void buyTrainers(string trainers){
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			switch (trainers)
			{
				case "Batting":
				if (StoreHelper.totalUserCoins >= 300)
				{
					if (!GameConstants.isBattingCoachOn)
					{
						GameConstants.isBattingCoachOn = true;
						StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 300;
					}
				}

				/* Buying the coins */
				else
				{
					storevisiblity.showCoinScreen();
				}
				break;
				
				case "Bowling":
				if (StoreHelper.totalUserCoins >= 400)
				{
					if (!GameConstants.isBowlingCoachOn)
					{
						GameConstants.isBowlingCoachOn = true;
						StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 400;
					}
				}
				else
				{
					storevisiblity.showCoinScreen();
				}
				break;
				
				case "Bookie":
				if (StoreHelper.totalUserCoins >= 500)
				{
					if (!GameConstants.isBookieOn)
					{
						GameConstants.isBookieOn = true;
						StoreHelper.totalUserCoins = StoreHelper.totalUserCoins - 500;
					}
				}
				else
				{
					storevisiblity.showCoinScreen();
				}
				break;
				default:
				break;
			}
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	/* On Clicking from the In play Shot Exhausting. */
	public void OpenStore() {
        // The counter is increased before logging, so the event carries the updated count.
        CareerScript.ShopFromPowerShotExhaust++;
		FlurryHelper.LogEvent("Open Store", new string[] { "Source", "Power Shot Exhaust", "CounterPowerShotExhaust", CareerScript.ShopFromPowerShotExhaust.ToString()});
		StartCoroutine(Open_ShopScreen());
	}
	
	/* On clicking the store from the pause screen */
	public void OpenStore_PauseScreen() {
		FlurryHelper.LogEvent("PS - Shop");
		CareerScript.ShopFromPauseScreen++;
		FlurryHelper.LogEvent("Open Store", new string[] { "Source", "Pause screen", "CounterPauseSceen", CareerScript.ShopFromPauseScreen.ToString()});
        StartCoroutine(Open_ShopScreen());
	}
	
	/* On clicking the store button in the match end screen */
	public void OpenStore_EndScreen() {
		// Records the analytics events and counter only; this method does not start
		// Open_ShopScreen.
		FlurryHelper.LogEvent("ES - Shop");
		CareerScript.ShopFromEndSceen++;
		FlurryHelper.LogEvent("Open Store", new string[] { "Source", "End Screen", "CounterEndScreen", CareerScript.ShopFromEndSceen.ToString()});
	}
    
    /// <summary>
    /// The stored store values are loaded before the first frame wait, then the panel is shown. The
    /// screen state is recorded as shop over pause screen whichever method opened it.
    /// </summary>
    IEnumerator Open_ShopScreen() {
        load_challenge_scores._values = PlayerPrefsX.GetIntArray("Store_values");
        yield return new WaitForEndOfFrame();
		ShopScreen.gameObject.SetActive(true);
		GameConstants.currentAndPreviousScreen(ScreensEnum.PauseMenuShopScreen, ScreensEnum.IndiaPakModePauseScreen);
		yield return new WaitForEndOfFrame();
	}
	
	public void CloseStore()
    {
        StartCoroutine(Close_ShopScreen());
	}
	
	IEnumerator Close_ShopScreen() {
		// Hiding waits for the end of the frame; the recorded current and previous screens are not
		// changed here.
		yield return new WaitForEndOfFrame();
		ShopScreen.gameObject.SetActive(false);
    }
    public void No_ads()
    {
    }
	public void Restore_Purchase()
    {
    }

	public void ShowAds_lose_win()
    {
        // Both failure branches reuse the same popup with different text, and Ad_ok_button closes
        // it. When the ad is shown, the result goes to UnityAdsHelper._handleFinished.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (UnityAdsHelper.IsReady())
            {
                FlurryHelper.LogEvent("Rewarded Video", new string[] { "Source", "End Screen" });
                UnityAdsHelper.ShowAd("powerCricketT20AndroidRewardedVideo", UnityAdsHelper._handleFinished, null, null, null);
            }
            else
            {
                PopUpText.text = "No videos available currently. Please try again later.";
                AdPopUp.SetActive (true);
            }
        }
        else
        {
            /* If no internet connection is awailable display a pop up message */
            PopUpText.text = "Not Connected. Please check your internet connection and try again.";
            AdPopUp.SetActive(true);
        }
	}
	
	/* On store Screen. */
	public void ShowAds_store() {
		// Same flow as ShowAds_lose_win, except that the analytics source is "Store".
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			if (UnityAdsHelper.IsReady()) {
				FlurryHelper.LogEvent ("Rewarded Video", new string[] { "Source", "Store" });
				UnityAdsHelper.ShowAd ("powerCricketT20AndroidRewardedVideo", UnityAdsHelper._handleFinished, null, null, null);
			} else {
				PopUpText.text = "No videos available currently. Please try again later.";
				AdPopUp.SetActive (true);
			}
		} else {
			PopUpText.text = "Not Connected. Please check your internet connection and try again.";
			AdPopUp.SetActive (true);
		}
	}

	public void Ad_ok_button(){
		AdPopUp.SetActive (false);
    }

	/* Varaibles to declare from which screen the user came in the Store. */
	public void SetCurrentPreviousScreen(int current) {

		// The int from the UI is cast to ScreensEnum, and whatever screen was current becomes the
		// previous one.
		GameConstants.currentAndPreviousScreen((ScreensEnum)current, GameConstants.currentScreen);
		Debug.Log(GameConstants.currentScreen);
		Debug.Log(GameConstants.previousScreen);
	}
		
	public void RegisterEarnPowerShotFlurryEvent()
	{
		FlurryHelper.LogEvent ("Earn 2 Power Shots");
	}
}

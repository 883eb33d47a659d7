/*
 * Keeps the coin and power-shot balances in PlayerPrefs and runs Google Play in-app purchases
 * through Prime31's GoogleIAB. BuyProduct records an object to notify, starts the purchase and
 * subscribes the success and failure handlers. On success, ProcessPurchase credits coins or power
 * shots or unlocks a match group. The UI counters are then refreshed, consumable products are
 * consumed, and the handlers unsubscribe themselves. Failures and a missing network are reported
 * to the notify object by SendMessage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreHelper : MonoBehaviour {
	/// <summary>
	/// Each BuyProduct call overwrites this, including with null, so only the latest caller gets
	/// NoNetwork or PurchaseCancelled.
	/// </summary>
	public static GameObject callbackGO;
	public static bool isRestoring = false;
	public delegate void UnlockedLocation();
	/// <summary>
	/// Raised from inside ProcessPurchase, synchronously, after a match group is unlocked.
	/// </summary>
	public static event UnlockedLocation locationUnlocked;

	#region Product IDs
	public const string ID_CONSUMABLE_PackOf10000Coins = "com.ralnovan.wccc.10000coins";
	public const string ID_CONSUMABLE_PackOf30000Coins = "com.ralnovan.wccc.30000coins";
	public const string ID_CONSUMABLE_PackOf50000Coins = "com.ralnovan.wccc.50000coins";
	public const string ID_CONSUMABLE_PackOf25PowerShots = "com.ralnovan.indvspak.powershot1";
	public const string ID_CONSUMABLE_PackOf50PowerShots = "com.ralnovan.indvspak.powershot2";
	public const string ID_CONSUMABLE_PackOf75PowerShots = "com.ralnovan.indvspak.powershot3";
	public const string ID_CONSUMABLE_PackOf100PowerShots = "com.ralnovan.indvspak.powershot4";
	public const string ID_CONSUMABLE_PackOf125PowerShots = "com.ralnovan.indvspak.powershot5";

	public const string ID_NONCONSUMABLE_PakistanMatches = "com.ralnovan.indvspak.matchgroup1";
	public const string ID_NONCONSUMABLE_CanadaMatches = "com.ralnovan.indvspak.matchgroup2";
	public const string ID_NONCONSUMABLE_UAEMatches = "com.ralnovan.indvspak.matchgroup3";
	public const string ID_NONCONSUMABLE_ROTWMatches = "com.ralnovan.indvspak.matchgroup4";
	public const string ID_NONCONSUMABLE_WorldMatches = "com.ralnovan.indvspak.matchgroup5";
	#endregion

	public static int no_of_coins_1;
	public static int no_of_coins_2;
	public static int no_of_coins_3;
	public static int no_of_coins_4;
	public static int no_of_coins_5;

	private static bool updateCoins = false;

	#region Properties

	/// <summary>
	/// A missing key reads as 0. A write below zero is stored as 0: with a balance of 500,
	/// subtracting 800 leaves 0. Each write saves PlayerPrefs at once.
	/// </summary>
	public static int totalUserCoins {
		get { return PlayerPrefs.GetInt ("totalUserCoins"); }
		set {
			PlayerPrefs.SetInt ("totalUserCoins", value);
			if (PlayerPrefs.GetInt ("totalUserCoins") < 0) {
				PlayerPrefs.SetInt ("totalUserCoins", 0);
			}
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Unlike the coin balance, this value is stored without clamping. Each write is saved at once.
	/// </summary>
	public static int totalPowerShots {
		get { return PlayerPrefs.GetInt ("PowerShotbalance"); }
		set {
			PlayerPrefs.SetInt ("PowerShotbalance", value);
			PlayerPrefs.Save ();
		}
	}
	#endregion

	/// Start is called when the script instance is being loaded.
	IEnumerator Start () {
		// The store's prices, as billing gives them: the five powershot packs, then the five region packs
		if (PlayerPrefsX.GetStringArray ("Item Prices").Length == 0) {
			// Defaults are written only when no array is stored, so any prices saved earlier are
			// kept.
			PlayerPrefsX.SetStringArray ("Item Prices", new string[] { "$0.99", "$1.99", "$2.99", "$3.99", "$4.99", "$1.99", "$1.99", "$1.99", "$1.99", "$1.99" });
		}
		yield return new WaitForSeconds (1);
	}

	#region IN-APP PURCHASES

	/// <summary>
	/// The handlers are attached right after purchaseProduct is called and detach themselves in
	/// purchaseSucceededEvent or purchaseFailedEvent. When offline, no purchase starts: the notify
	/// object gets NoNetwork and GameConstants.NoNetworkAvailable runs.
	/// </summary>
	public static void BuyProduct (string id, GameObject goToNotify = null) {
		isRestoring = false;
		callbackGO = goToNotify;

		if (Application.internetReachability != NetworkReachability.NotReachable) {
			Prime31.GoogleIAB.purchaseProduct (id);
			Prime31.GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			Prime31.GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		}
		else {
			if (callbackGO != null) {
				callbackGO.SendMessage("NoNetwork");
			}
			GameConstants.NoNetworkAvailable();
		}
	}

	/// <summary>
	/// The product is credited before it is consumed, so the balance is granted whatever the
	/// consume step reports. Any product outside the five match groups is consumed so it can be
	/// bought again, while match groups stay owned. The consume handlers are subscribed for every
	/// product.
	/// </summary>
	static void purchaseSucceededEvent( Prime31.GooglePurchase purchase )
	{
		ProcessPurchase (purchase.productId);

		updateCoins = true;
		// These refresh both displays for every product, including match unlocks, which add 20
		// power shots.
		CoinScript.CallUpdate (totalUserCoins);
		PowerShotScript.CallUpdate (totalPowerShots);

		if(purchase.productId != ID_NONCONSUMABLE_PakistanMatches && purchase.productId != ID_NONCONSUMABLE_CanadaMatches && purchase.productId != ID_NONCONSUMABLE_UAEMatches && purchase.productId != ID_NONCONSUMABLE_ROTWMatches && purchase.productId != ID_NONCONSUMABLE_WorldMatches) {
			Prime31.GoogleIAB.consumeProduct(purchase.productId);
		}

		Prime31.GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

		Debug.Log("purchaseSucceededEvent: " + purchase.productId );

		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}

	static void consumePurchaseSucceededEvent( Prime31.GooglePurchase purchase )
	{
		// Either consume outcome detaches both consume handlers, so each subscription handles one
		// outcome.
		Prime31.GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		Debug.Log("consumePurchaseSucceededEvent: " + purchase.productId );
	}

	static void consumePurchaseFailedEvent( string error )
	{
		// Detaches both consume handlers, the same as the success path.
		Prime31.GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		Debug.Log("consumePurchaseFailedEvent: " + error );
	}

	static void purchaseFailedEvent( string error, int response )
	{
		Debug.Log("purchaseFailedEvent: " + error );

		// The notify object gets PurchaseCancelled for any purchase failure the library reports.
		if (callbackGO != null) {
			callbackGO.SendMessage("PurchaseCancelled");
		}

		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}


	/// <summary>
	/// Unknown IDs return with no change. Coin packs add their amount and refresh CoinScript; for
	/// example, 1200 coins plus the 10000 pack gives 11200. Power-shot packs add 25 to 125 and log
	/// the new total. Each match group sets its own unlock flag, adds 20 power shots, saves, hides
	/// the unlock popups and raises locationUnlocked.
	/// </summary>
	public static void ProcessPurchase (string productIdentifier)
	{
		// Start seeds ten entries when none are stored. The power-shot cases read indices 0 to 4.
		string[] priceTag = PlayerPrefsX.GetStringArray ("Item Prices");

		switch (productIdentifier) {
		case ID_CONSUMABLE_PackOf10000Coins:
			totalUserCoins += 10000;
			CoinScript.CallUpdate (totalUserCoins);
			updateCoins = true;
			break;

		case ID_CONSUMABLE_PackOf30000Coins:
			totalUserCoins += 30000;
			CoinScript.CallUpdate (totalUserCoins);
			updateCoins = true;
			break;

		case ID_CONSUMABLE_PackOf50000Coins:
			totalUserCoins += 50000;
			CoinScript.CallUpdate (totalUserCoins);
			updateCoins = true;
			break;

		case ID_CONSUMABLE_PackOf25PowerShots:
			totalPowerShots += 25;
			PowerShotScript.CallUpdate(totalPowerShots);
			// The logged count is the balance after the pack is added, not the pack size: with 10
			// owned, the 25 pack logs 35 together with the price at index 0.
			FlurryHelper.LogEvent("Buy Power Shots 25", new string[] { "Count of Power Shots & Price", (totalPowerShots).ToString()+" & "+priceTag[0] });
			break;

		case ID_CONSUMABLE_PackOf50PowerShots:
			totalPowerShots += 50;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 50", new string[] { "Count of Power Shots & Price", (totalPowerShots).ToString()+" & "+priceTag[1] });
			break;

		case ID_CONSUMABLE_PackOf75PowerShots:
			totalPowerShots += 75;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 75", new string[] { "Count of Power Shots & Price", (totalPowerShots).ToString()+" & "+priceTag[2] });
			break;

		case ID_CONSUMABLE_PackOf100PowerShots:
			totalPowerShots += 100;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 100", new string[] { "Count of Power Shots & Price", (totalPowerShots).ToString()+" & "+priceTag[3] });
			break;

		case ID_CONSUMABLE_PackOf125PowerShots:
			totalPowerShots += 125;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 125", new string[] { "Count of Power Shots & Price", (totalPowerShots).ToString()+" & "+priceTag[4] });
			break;

		case ID_NONCONSUMABLE_PakistanMatches:
			PlayerPrefsX.SetBool("PakistanMatchesPurchaseUnlocked", true);
			totalPowerShots += 20;
			PlayerPrefs.Save ();
			// Closes the unlock popup and its background before any locationUnlocked subscriber
			// runs.
			MenuVisibilityScript.instance.uipPopup.SetActive (false);
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive (false);
			print("Event Sent");
			// The null check skips raising the event when nothing has subscribed.
			if (locationUnlocked != null) {
				locationUnlocked ();
			}
			break;

		case ID_NONCONSUMABLE_CanadaMatches:
			PlayerPrefsX.SetBool("CanadaMatchesPurchaseUnlocked", true);
			totalPowerShots += 20;
			PlayerPrefs.Save ();
			MenuVisibilityScript.instance.uipPopup.SetActive (false);
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive (false);
			if (locationUnlocked != null) {
				locationUnlocked ();
			}
			break;

		case ID_NONCONSUMABLE_UAEMatches:
			PlayerPrefsX.SetBool("UAEMatchesPurchaseUnlocked", true);
			totalPowerShots += 20;
			PlayerPrefs.Save ();
			MenuVisibilityScript.instance.uipPopup.SetActive (false);
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive (false);
			if (locationUnlocked != null) {
				locationUnlocked ();
			}
			break;

		case ID_NONCONSUMABLE_ROTWMatches:
			PlayerPrefsX.SetBool("ROTWMatchesPurchaseUnlocked", true);
			totalPowerShots += 20;
			PlayerPrefs.Save ();
			MenuVisibilityScript.instance.uipPopup.SetActive (false);
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive (false);
			if (locationUnlocked != null) {
				locationUnlocked ();
			}
			break;

		case ID_NONCONSUMABLE_WorldMatches:
			PlayerPrefsX.SetBool("WorldMatchesPurchaseUnlocked", true);
			totalPowerShots += 20;
			PlayerPrefs.Save ();
			MenuVisibilityScript.instance.uipPopup.SetActive (false);
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive (false);
			if (locationUnlocked != null) {
				locationUnlocked ();
			}
			break;

		default:
			return;
		}
	}
	#endregion

	void update () {
	}
}

// Stand-in for Google in-app billing and Android extras (Prime31 Google IAB and Etcetera): billing answers every purchase as not paid at the next frame, and the Android extras print what the device would show.
using System;
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		// Set only by tests: when true, purchases are paid (purchaseSucceededEvent) instead of failing.
		public static bool testPaysPurchases = false;

		// Billing answers at the next frame, as the real service answers later:
		// StoreHelper.BuyProduct subscribes to the events only after this call returns.
		public static void purchaseProduct(string sku)
		{
			bool pays = testPaysPurchases;
			UnityStandIn.Host.Later(() => {
				if (pays) {
					Debug.Log("billing: purchase " + sku + " paid (test)");
					GoogleIABManager.RaisePurchaseSucceeded(new GooglePurchase { productId = sku });
				}
				else {
					Debug.Log("billing: purchase " + sku + " not paid");
					GoogleIABManager.RaisePurchaseFailed("purchase not completed: billing is not available", 6);
				}
			});
		}

		// The consume is answered at the next frame, after the caller has subscribed.
		public static void consumeProduct(string sku)
		{
			UnityStandIn.Host.Later(() => {
				GoogleIABManager.RaiseConsumePurchaseSucceeded(new GooglePurchase { productId = sku });
			});
		}
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
		// Never raised: a consume always succeeds here.
#pragma warning disable CS0067
		public static event Action<string> consumePurchaseFailedEvent;
#pragma warning restore CS0067

		internal static void RaisePurchaseSucceeded(GooglePurchase purchase)
		{
			Action<GooglePurchase> handler = purchaseSucceededEvent;
			if (handler != null) {
				handler(purchase);
			}
		}

		internal static void RaisePurchaseFailed(string error, int response)
		{
			Action<string, int> handler = purchaseFailedEvent;
			if (handler != null) {
				handler(error, response);
			}
		}

		internal static void RaiseConsumePurchaseSucceeded(GooglePurchase purchase)
		{
			Action<GooglePurchase> handler = consumePurchaseSucceededEvent;
			if (handler != null) {
				handler(purchase);
			}
		}
	}

	public class GooglePurchase
	{
		public string productId;
	}

	public static class EtceteraAndroid
	{
		public static void showToast(string text, bool useShortDuration)
		{
			Debug.Log("toast: " + text);
		}

		// Answers as a device on which the permission has not been granted.
		public static bool checkSelfPermission(string permission)
		{
			return false;
		}

		// False: the user has not been asked yet (or chose never to be asked again); the game asks once through its own flag.
		public static bool shouldShowRequestPermissionRationale(string permission)
		{
			return false;
		}

		// Shows the system's permission dialog; the device stand-in does not grant it.
		public static void requestPermissions(string[] permissions)
		{
			Debug.Log("permission request: " + string.Join(", ", permissions) + " (not granted)");
		}

		public static void showEmailComposer(string toAddress, string subject, string body, bool isHTML)
		{
			Debug.Log("email composer: to=" + toAddress + " subject=" + subject);
			Debug.Log(body);
		}
	}
}

/*
 * Shows a sign-in prize popup to players who are not signed in to the social platform, and handles
 * the sign-in it offers. FetchPopupDetails downloads a JSON config, then the popup image and an
 * optional second image. The second image is published through GameConstants and the static
 * bYoyoImagehasLoaded flag for PrizesYoyo. GPlusSignin authenticates, stores the player's id and
 * name, and posts them through SendEmailData. GetMyImage then fetches a profile thumbnail and
 * switches the UI to the signed-in state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;


public class PrizesSignIn : MonoBehaviour
{

	#region global variables

	public GameObject popup;
	public RawImage popupBG;
	public GameObject UpdateGPGSPopup;
	public Image gSigninSprite, gSignOutSprite;
	public GameObject NoNetPopUp;
	public Button tapContinue;

	/// <summary>
	/// Set only when the second image request finishes, whether it succeeded or not; it is false
	/// until then.
	/// </summary>
	public static bool bYoyoImagehasLoaded;

	public SendEmailData sendEmail;

	#endregion


	void Start ()
	{
		if (GameConstants.userClosed == true || Social.localUser.authenticated == false)
		{
			ActivatePrizes ();
		}
	}


	public void ActivatePrizes ()
	{
		if (GameConstants.prizesActive == true && Social.localUser.authenticated == false)
		{
			StartCoroutine (FetchPopupDetails ());
		}
	}

	void OnEnable ()
	{
	}

	void OnDestroy ()
	{
	}

	IEnumerator FetchPopupDetails ()
	{
		WWW req = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return req;

		if (req.error == null)
		{

			// The response must hold result.prizes; the popup image and the second image are each
			// optional keys inside it.
			Hashtable reqData = MiniJSONModified.jsonDecode (req.text) as Hashtable;
			Hashtable result = (Hashtable)reqData ["result"];
			Hashtable prizes = result ["prizes"] as Hashtable;

			if (prizes ["prize_popup"] != null)
			{
				WWW PrizePop = new WWW (prizes ["prize_popup"].ToString ());
				yield return PrizePop;
				// The finished request is stored even when it failed. ShowPopup reads its texture
				// from there, so ShowPopup runs only on success.
				GameConstants.prizesSignPopupLink = PrizePop;
				if (PrizePop.error == null)
					ShowPopup ();
			}

			if (prizes ["prize_signin_yoyo"] != null)
			{
				WWW prizeYoyo = new WWW (prizes ["prize_signin_yoyo"].ToString ());
				yield return prizeYoyo;
				GameConstants.prizesSigninYoyo = prizeYoyo;
				bYoyoImagehasLoaded = true;
			} else
			{
				bYoyoImagehasLoaded = false;
			}

		}
	}

	void ShowPopup ()
	{
		popupBG.texture = GameConstants.prizesSignPopupLink.texture;
		popup.SetActive (true);
	}


	public void GPlusSignin ()
	{			

		// Offline players get the no-network popup; players who are already signed in just have
		// the prize popup hidden.
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (Social.localUser.authenticated == false)
			{
				Social.localUser.Authenticate ((bool success) => {
					if(success)
					{
						authenticationSucceededEvent(null);
					}
					else
					{
						authenticationFailedEvent(null);
					}
				});
			} else
				popup.gameObject.SetActive (false);
		} else
		{
			NoNetPopUp.gameObject.SetActive (true);
		}
	}

	public void Close ()
	{
		if (Social.localUser.authenticated == false)
		{
			GameConstants.userClosed = true;
			popup.gameObject.SetActive (false);
		}
	}

	void authenticationSucceededEvent (string param = null)
	{
		// Id and name must be in GameConstants before SendMyData runs, because it builds its form
		// from them.
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;	
		sendEmail.SendMyData ();
		GameConstants.autoSignIn = true;
		popup.gameObject.SetActive (false);				
		StartCoroutine (GetMyImage ());
	}

	void authenticationFailedEvent (string error = null)
	{
		GameConstants.autoSignIn = false;	

		// Only an error that names a required service update opens the update popup; a null error
		// skips it.
		if(error != null && error.Contains("SERVICE_VERSION_UPDATE_REQUIRED"))
		{
			UpdateGPGSPopup.gameObject.SetActive(true);			
		}		
		
		gSigninSprite.gameObject.SetActive(true);		
		gSignOutSprite.gameObject.SetActive(false);
		tapContinue.gameObject.SetActive(true);
	}

	IEnumerator GetMyImage ()
	{
		WWW req = new WWW ("http://picasaweb.google.com/data/entry/api/user/" + GameConstants.MyPlayerID + "?alt=json");
		yield return req;

		if (req.error == null)
		{
			Hashtable reqData = MiniJSONModified.jsonDecode (req.text) as Hashtable;
			Hashtable entryData = reqData ["entry"] as Hashtable;
			// The thumbnail address sits at entry.gphoto$thumbnail.$t. It is kept as a string and
			// downloaded, and the sprites switch to signed-in only after that download completes.
			Hashtable result = entryData ["gphoto$thumbnail"] as Hashtable;
			GameConstants.MyProfileImg = new WWW (result ["$t"].ToString ());
			GameConstants.myProfileImgLink = result ["$t"].ToString ();
			yield return GameConstants.MyProfileImg;
			sendEmail.SendMyData ();
			tapContinue.gameObject.SetActive(true);
			gSigninSprite.gameObject.SetActive(false);		
			gSignOutSprite.gameObject.SetActive(true);
			popup.gameObject.SetActive (false);
		}
	}

	#region Update function

	void Update ()
	{
	}
	#endregion

}

/*
 * Shows an animated sign-in prize banner when PrizesSignIn has loaded its second image and the
 * player is signed out, and signs the player in when PrizesSignin is called. On success the
 * player's id and name go to GameConstants and SendEmailData, and the banner hides. GetMyImage
 * then fetches a profile thumbnail and posts the data again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
public class PrizesYoyo : MonoBehaviour
{

	public GameObject yoyoMain;
	public SendEmailData sendEmail;
	public GameObject UpdateGPGSPopup;

	void Start ()
	{
		// If this runs before FetchPopupDetails has finished, the flag is still false and the
		// banner stays hidden.
		if (PrizesSignIn.bYoyoImagehasLoaded == true && Social.localUser.authenticated == false)
		{
            GetComponent<RawImage>().texture = GameConstants.prizesSigninYoyo.texture;
			StartCoroutine (YoyoBegin ());
			yoyoMain.SetActive (true);
		} else
		{
			yoyoMain.SetActive(false);
		}
	}

	void OnEnable ()
	{
	}

	void OnDestroy ()
	{
	}

	IEnumerator YoyoBegin ()
	{
		// StartCoroutine runs only up to this wait, so Start activates yoyoMain before the
		// animation plays.
		yield return new WaitForSeconds(0.1f);
        yoyoMain.GetComponent<Animation>().Play ("Yoyo_BallBounce_Prizes");
	}

	public void PrizesSignin ()
	{
		Social.localUser.Authenticate ((bool success) => {
			if(success) {
				authenticationSucceededEvent(null);
			}
			else {
				authenticationFailedEvent(null);
			}
		});
	}

	void authenticationSucceededEvent (string param = null)
	{	
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;
		sendEmail.SendMyData ();
		GameConstants.autoSignIn = true;
		yoyoMain.SetActive (false);
		StartCoroutine (GetMyImage ());
	}

	void authenticationFailedEvent (string obj = null)
	{
		GameConstants.autoSignIn = false;		
		// A null error, which is what the sign-in callback passes, skips the update popup.
		if(obj != null && obj.Contains("SERVICE_VERSION_UPDATE_REQUIRED"))
		{
			UpdateGPGSPopup.gameObject.SetActive(true);
		}
	}

	IEnumerator GetMyImage ()
	{	
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;

		WWW req = new WWW ("http://picasaweb.google.com/data/entry/api/user/" + GameConstants.MyPlayerID + "?alt=json");
		yield return req;

		if (req.error == null)
		{
			Hashtable reqData = MiniJSONModified.jsonDecode (req.text) as Hashtable;
			Hashtable entryData = reqData ["entry"] as Hashtable;
			Hashtable result = entryData ["gphoto$thumbnail"] as Hashtable;
			GameConstants.MyProfileImg = new WWW (result ["$t"].ToString ());
			GameConstants.myProfileImgLink = result ["$t"].ToString ();
			yield return GameConstants.MyProfileImg;
			sendEmail.SendMyData ();
			yoyoMain.SetActive (false);
		}
	}

	void Update ()
	{

	}
}

/*
 * Posts the player's sign-in details, or only the push-notification registration, as form data to
 * a remote endpoint. Both senders read GameConstants when called, so the id, name and registration
 * id must be set first.
 */
using UnityEngine;
using System.Collections;

public class SendEmailData : MonoBehaviour
{
	string myEmail ;	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void SendMyData()
	{
		WWWForm wf = new WWWForm();
		
		// contestMode selects the server action: register here, and update_pns in updatePNS.
		wf.AddField( "contestMode", "register" );
		wf.AddField( "game_id", "pct20_android" );		
		wf.AddField( "googleId", GameConstants.MyPlayerID );
#region Notification Stuff		
		wf.AddField( "registration_id", GameConstants.PNSRegistrationID );
#endregion
		wf.AddField( "googleName", GameConstants.myName );
		wf.AddField( "emailAddress", OSHookBridge.getEmails() );		
		wf.AddField( "osv", "android" );		
		
		wf.AddField( "v", "2.3" );		
		
		string url = "https://api.studio.example/submit";				
		WWW www = new WWW( url, wf );		
		StartCoroutine( StartUpdating(www) );
	}
	
	
	public void updatePNS()
	{
		WWWForm wf = new WWWForm();
		
		wf.AddField( "contestMode", "update_pns" );
		wf.AddField( "game_id", "pct20_android" );		
		wf.AddField( "googleId", GameConstants.MyPlayerID );
		wf.AddField( "registration_id", GameConstants.PNSRegistrationID );		
		wf.AddField( "osv", "android" );		
		
		wf.AddField( "v", "2.3" );		
		
		string url = "https://api.studio.example/submit";				
		WWW www = new WWW( url, wf );		
		StartCoroutine( StartUpdating(www) );
	}
	
	IEnumerator StartUpdating(WWW www )
	{	
		// Waits for the request. EmailDataSent is set only on success; an error is just logged,
		// with no retry.
		yield return www;
		
		// check for errors
		if (www.error == null)
		{		
			GameConstants.EmailDataSent = true;			
			Debug.Log("WWW OK! EMAIL DATA "+ www.text);
		} else {			
			Debug.Log("WWW Error! "+ www.error);
		}			
	}
	// Update is called once per frame
	void Update () 
	{	
	
	}
}

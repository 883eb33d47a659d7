/*
 * Static wrappers that build Google Analytics event hits with EventHitBuilder, adding the
 * category, action, label and value as given. They send events, screens and session starts through
 * the shared GoogleAnalyticsV4 instance.
 */
using UnityEngine;

public class GAHelper : MonoBehaviour{

    /// <summary>
    /// Only this method checks that the instance exists before forwarding.
    /// </summary>
    public static void StartSession(){
        if(GoogleAnalyticsV4.instance != null)
         GoogleAnalyticsV4.instance.StartSession ();
    }

	#region PUBLIC_METHODS

    public static void LogEvent(string eventCategory){
        // The single-argument form always sends the action "trigger".
        GoogleAnalyticsV4.instance.LogEvent (new EventHitBuilder ().SetEventCategory (eventCategory).SetEventAction ("trigger"));
	}

	/// <summary>
	/// This overload leaves the label unset; the next one leaves the value unset.
	/// </summary>
	public static void LogEvent(string eventCategory, string eventAction, long eventValue){
        GoogleAnalyticsV4.instance.LogEvent (new EventHitBuilder ().SetEventCategory (eventCategory).SetEventAction (eventAction).SetEventValue (eventValue));
	}

	public static void LogEvent(string eventCategory, string eventAction, string eventLabel){
        GoogleAnalyticsV4.instance.LogEvent (new EventHitBuilder ().SetEventCategory (eventCategory).SetEventAction (eventAction).SetEventLabel (eventLabel));
	}

	public static void LogEvent(string eventCategory, string eventAction, string eventLabel, long eventValue){
        GoogleAnalyticsV4.instance.LogEvent (new EventHitBuilder ().SetEventCategory (eventCategory).SetEventAction (eventAction).SetEventLabel (eventLabel).SetEventValue (eventValue));
	}

	public static void LogScreen(string screenTitle){
		GoogleAnalyticsV4.instance.LogScreen (screenTitle);
	}

	#endregion

}

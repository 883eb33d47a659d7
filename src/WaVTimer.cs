/*
 * Shows a countdown on three labels from the saved "CurrentHour" and "CurrentMinute" values, while
 * the "VideoTimer" flag is true. For example, a save at 10:20 and a current time of 11:50:15 gives
 * 90 elapsed minutes and 02 : 29 : 45.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaVTimer : MonoBehaviour
{
	public Text hour, minute, sec;
	private int mins, secs;
    public static bool bTimer;

    void Start ()
    {

    }
    void Update ()
    {
        if (PlayerPrefsX.GetBool("VideoTimer"))
        {
            mins = 59 - (System.DateTime.Now.Minute - PlayerPrefs.GetInt("CurrentMinute") + 60) %60;
            if(mins==60)
            {
                mins = 0;
            }
            secs = 60-System.DateTime.Now.Second;
            if (secs == 60)
            {
                secs = 0;
            }
            // Elapsed minutes are wrapped into one day with % 1440 before dividing by 60.
            hour.text = string.Format("{0:00}", (3 - ((System.DateTime.Now.Hour - PlayerPrefs.GetInt("CurrentHour")) * 60 + System.DateTime.Now.Minute - PlayerPrefs.GetInt("CurrentMinute") + 1440) % 1440 / 60)) + " : ";
            minute.text = string.Format("{0:00}", mins) + " : ";
            sec.text = string.Format("{0:00}", secs);

        }
    }

}

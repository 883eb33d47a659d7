using UnityEngine;

public class DeviceCheckScript
{
	public static bool isAndroidPhone ()
	{
		float inches = Mathf.Sqrt (Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi;
		return inches < 7f;
	}
}

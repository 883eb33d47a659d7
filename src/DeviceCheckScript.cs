/*
 * Works out the screen's aspect ratio once when the class loads, and treats a diagonal under seven
 * inches as a phone.
 */
using UnityEngine;

public class DeviceCheckScript
{
	public enum ScreenAspect
	{
		ASPECT_16_9,
		ASPECT_128_69
	}

	public static ScreenAspect m_curAspectRatio = Screen.width * 69 == Screen.height * 128 ? ScreenAspect.ASPECT_128_69 : ScreenAspect.ASPECT_16_9;

	public static bool isAndroidPhone ()
	{
		float inches = Mathf.Sqrt (Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi;
		return inches < 7f;
	}
}

// Stand-in for the native account bridge (OSHookBridge, the studio's Android plugin): gives the device's account e-mails from the DEVICE_EMAILS setting.
using System;

public static class OSHookBridge
{
	// The value of the environment variable DEVICE_EMAILS, or "" when it is not set.
	public static string getEmails()
	{
		return Environment.GetEnvironmentVariable("DEVICE_EMAILS") ?? "";
	}
}

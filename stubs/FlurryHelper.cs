// Stand-in for the game's Flurry wrapper (Flurry Analytics): prints each session and event instead of sending it.
using System.Text;
using UnityEngine;

public static class FlurryHelper
{
	public static void StartSession(string apiKey)
	{
		Debug.Log("flurry: session started");
	}

	// keyValuePairs is a flat list: key, value, key, value...; a key without a value prints as `key=`.
	public static void LogEvent(string eventName, params string[] keyValuePairs)
	{
		StringBuilder line = new StringBuilder("flurry: ");
		line.Append(eventName);
		if (keyValuePairs != null) {
			for (int i = 0; i < keyValuePairs.Length; i += 2) {
				line.Append(' ').Append(keyValuePairs[i]).Append('=');
				if (i + 1 < keyValuePairs.Length) {
					line.Append(keyValuePairs[i + 1]);
				}
			}
		}
		Debug.Log(line.ToString());
	}
}

// Stand-in for the array and bool PlayerPrefs helper (PlayerPrefsX, Unify ArrayPrefs2): keeps bools as ints and arrays as JSON strings in UnityEngine.PlayerPrefs.
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

public class PlayerPrefsX
{
	// Escapes only what JSON requires, so the stored arrays stay readable in the PlayerPrefs file.
	private static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

	// Stores the bool as the int 1 (true) or 0 (false).
	public static bool SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
		return true;
	}

	// False when the key is missing.
	public static bool GetBool(string name)
	{
		return PlayerPrefs.GetInt(name) == 1;
	}

	public static bool GetBool(string name, bool defaultValue)
	{
		if (!PlayerPrefs.HasKey(name)) {
			return defaultValue;
		}
		return PlayerPrefs.GetInt(name) == 1;
	}

	// Stores the whole array as one JSON string; a null array is stored as an empty one.
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(intArray ?? new int[0], jsonOptions));
		return true;
	}

	// An empty array when the key is missing or does not hold an int array.
	public static int[] GetIntArray(string key)
	{
		return Read<int>(key);
	}

	// Stores the whole array as one JSON string; a null array is stored as an empty one.
	public static bool SetStringArray(string key, string[] stringArray)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(stringArray ?? new string[0], jsonOptions));
		return true;
	}

	// An empty array when the key is missing or does not hold a string array.
	public static string[] GetStringArray(string key)
	{
		return Read<string>(key);
	}

	private static T[] Read<T>(string key)
	{
		if (!PlayerPrefs.HasKey(key)) {
			return new T[0];
		}
		string stored = PlayerPrefs.GetString(key);
		if (string.IsNullOrEmpty(stored)) {
			return new T[0];
		}
		try {
			T[] values = JsonSerializer.Deserialize<T[]>(stored, jsonOptions);
			return values ?? new T[0];
		}
		catch (JsonException) {
			return new T[0];
		}
	}
}

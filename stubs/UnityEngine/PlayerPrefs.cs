// Stand-in for Unity's PlayerPrefs: kept in a JSON file (PLAYERPREFS_FILE, default playerprefs.json in the
// working folder), read at first use and written on Save() and when the program ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string FilePath
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json"; }
		}

		static Store Prefs
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
				}
				return store;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Prefs.ints.TryGetValue(key, out int v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Remove(key);
			Prefs.ints[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Prefs.strings.TryGetValue(key, out string v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Remove(key);
			Prefs.strings[key] = value;
		}

		public static void DeleteAll()
		{
			Prefs.ints.Clear();
			Prefs.strings.Clear();
		}

		public static bool HasKey(string key)
		{
			return Prefs.ints.ContainsKey(key) || Prefs.strings.ContainsKey(key);
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs, new JsonSerializerOptions { WriteIndented = true }));
		}

		static void Remove(string key)
		{
			Prefs.ints.Remove(key);
			Prefs.strings.Remove(key);
		}
	}
}

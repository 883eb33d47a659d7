using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace Game.Tests
{
	/// Runs the start (play/) in its own process as a player does: typed commands in, the printed screen and
	/// the PlayerPrefs file out. Each Player has its own PlayerPrefs file and an empty game-server folder.
	public class Player
	{
		public readonly string Folder = Directory.CreateTempSubdirectory("game-test").FullName;
		public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();

		public Player()
		{
			Settings["PLAYERPREFS_FILE"] = Path.Combine(Folder, "playerprefs.json");
			Settings["GAME_SERVER_DIR"] = Path.Combine(Folder, "server");
			Settings["RANDOM_SEED"] = "7";
		}

		/// The game's own servers answer from stubs/server.
		public Player WithServer()
		{
			Settings["GAME_SERVER_DIR"] = Path.Combine(AppContext.BaseDirectory, "server");
			return this;
		}

		/// Writes the PlayerPrefs file a launch starts from (JSON objects of ints and strings).
		public Player Saved(string ints, string strings = "{}")
		{
			File.WriteAllText(Settings["PLAYERPREFS_FILE"], "{\"ints\":" + ints + ",\"strings\":" + strings + "}");
			return this;
		}

		/// Runs one launch with the given command lines and returns what it printed.
		public string Run(params string[] commands)
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll"))
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			foreach (KeyValuePair<string, string> s in Settings)
			{
				start.Environment[s.Key] = s.Value;
			}
			using (Process p = Process.Start(start))
			{
				p.StandardInput.Write(string.Join("\n", commands) + "\n");
				p.StandardInput.Close();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// The screens printed by `show`, in order.
		public static List<string> Screens(string output)
		{
			List<string> screens = new List<string>();
			int at = 0;
			while ((at = output.IndexOf("--- screen ---\n", at)) >= 0)
			{
				int end = output.IndexOf("\n---\n", at);
				at += "--- screen ---\n".Length;
				screens.Add(end < at ? "" : output.Substring(at, end - at + 1));
			}
			return screens;
		}

		public JsonElement Prefs(string kind)
		{
			return JsonDocument.Parse(File.ReadAllText(Settings["PLAYERPREFS_FILE"])).RootElement.GetProperty(kind);
		}

		public int Int(string key, int missing = 0)
		{
			return Prefs("ints").TryGetProperty(key, out JsonElement v) ? v.GetInt32() : missing;
		}

		public string String(string key)
		{
			return Prefs("strings").TryGetProperty(key, out JsonElement v) ? v.GetString() : "";
		}
	}
}

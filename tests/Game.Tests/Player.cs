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
		/// <summary>
		/// Each Player gets a new temporary folder, so no two tests share a prefs file. The server
		/// folder inside it is not created here.
		/// </summary>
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
			// This stub folder is shared by every test that uses it, so a registration written
			// there would be seen by the others.
			Settings["GAME_SERVER_DIR"] = Path.Combine(AppContext.BaseDirectory, "server");
			return this;
		}

		/// Writes the PlayerPrefs file a launch starts from (JSON objects of ints and strings): the saved game of a
		/// player who has seen the tutorial, unless the ints say otherwise.
		public Player Saved(string ints, string strings = "{}")
		{
			// The tutorial flag is put first unless given. "{}" becomes {"TutorialSeen":1}, and
			// {"a":2} becomes {"TutorialSeen":1,"a":2}. An empty object must be written exactly as
			// "{}", or a stray comma breaks the JSON.
			ints = ints.Contains("\"TutorialSeen\"") ? ints : "{\"TutorialSeen\":1" + (ints == "{}" ? "" : ",") + ints.Substring(1);
			File.WriteAllText(Settings["PLAYERPREFS_FILE"], "{\"ints\":" + ints + ",\"strings\":" + strings + "}");
			return this;
		}

		Process Launch()
		{
			ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll"))
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			foreach (KeyValuePair<string, string> s in Settings)
			{
				// Settings go to the game as environment variables at each launch, so a change
				// applies from the next Run or Start.
				start.Environment[s.Key] = s.Value;
			}
			return Process.Start(start);
		}

		/// Runs one launch with the given command lines and returns what it printed.
		public string Run(params string[] commands)
		{
			using (Process p = Launch())
			{
				// All commands go in at once and the input is closed, so the game reaches end of
				// input after the last one.
				p.StandardInput.Write(string.Join("\n", commands) + "\n");
				p.StandardInput.Close();
				// Output is read to the end before waiting, so a full pipe can't stall the game.
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// Starts a launch that is played a step at a time, as a player who watches the screen.
		public Session Start()
		{
			return new Session(Launch());
		}

		public class Session : IDisposable
		{
			readonly Process process;

			public Session(Process process)
			{
				this.process = process;
			}

			/// Runs the commands, then `show`, and returns that screen.
			public string Show(params string[] commands)
			{
				foreach (string command in commands)
				{
					process.StandardInput.WriteLine(command);
				}
				// Lines before the screen marker are skipped, so text printed by the commands is
				// lost. If the game exits first, the screen read so far or an empty one is
				// returned.
				process.StandardInput.WriteLine("show");
				process.StandardInput.Flush();
				string screen = null;
				for (string line; (line = process.StandardOutput.ReadLine()) != null;)
				{
					if (line == "--- screen ---")
					{
						screen = "";
					}
					else if (line == "---" && screen != null)
					{
						return screen;
					}
					else if (screen != null)
					{
						screen += line + "\n";
					}
				}
				return screen ?? "";
			}

			/// Runs the command until the screen shows the text, and returns that screen.
			public string Until(string text, string command, int most = 1000)
			{
				string screen = Show(command);
				// There are at most most + 1 shows. The last screen is returned even if the text
				// never appeared, so the caller must check it.
				for (int i = 0; i < most && !screen.Contains(text); i++)
				{
					screen = Show(command);
				}
				return screen;
			}

			public void Dispose()
			{
				process.StandardInput.Close();
				// Output is drained before waiting, so the exit isn't held up by unread output.
				process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				process.Dispose();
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
				// A screen runs from its marker to the closing line and keeps its last newline:
				// "--- screen ---\na: 1\n---\n" gives "a: 1\n". An unclosed screen gives an empty
				// string.
				screens.Add(end < at ? "" : output.Substring(at, end - at + 1));
			}
			return screens;
		}

		public JsonElement Prefs(string kind)
		{
			// The file is read each time, so this shows what the last launch saved.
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

/*
 * Checks sign-in at launch and on demand, its dismissal, the leaderboard and achievement screens,
 * and the prizes popup that signs the player in and registers them with the game's server. Runs go
 * through Player.Run or MenuTests.Menu, and the output's sign-in, toast and WWW lines are matched
 * along with the screens. OwnServer gives a player a private copy of the server files and points
 * GAME_SERVER_DIR at it, so files written during a run can be read back.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
	public class SignInTests
	{
		/// The game's own servers from a copy of stubs/server, so that a registration lands in this test's folder.
		static string OwnServer(Player player)
		{
			string server = Path.Combine(player.Folder, "server");
			// Each file keeps its path relative to the build output's server folder, and its
			// directory is created first; File.Copy does not overwrite, so a second call for the
			// same player throws.
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "server"), "*", SearchOption.AllDirectories))
			{
				string copy = Path.Combine(server, Path.GetRelativePath(Path.Combine(AppContext.BaseDirectory, "server"), file));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			player.Settings["GAME_SERVER_DIR"] = server;
			return server;
		}

		[Fact]
		public void ThePlayerIsSignedInAtStartUnlessDismissedAndSignsOutAndIn()
		{
			Player player = new Player();
			// A fresh player is signed in at launch, then signed out and in again, which gives the
			// two signed-in lines.
			string output = player.Run("call GooglePlusScript.googleSignOut", "call GooglePlusScript.googleSignIn");
			Assert.Equal(2, output.Split("sign-in: signed in as Local Player").Length - 1);
			Assert.Contains("sign-in: signed out", output);
			Assert.Equal("Local Player", player.String("GooglePlayerName"));

			output = new Player().Saved("{\"GPGSDismissed\":1}").Run();
			Assert.DoesNotContain("sign-in:", output);

			player = new Player();
			player.Settings["OFFLINE"] = "1";
			output = player.Run("call GooglePlusScript.googleSignIn");
			Assert.DoesNotContain("signed in", output);
			Assert.Contains("toast: Internet not available", output);
		}

		[Fact]
		public void TheMatchsScoresAndAchievementsAreShownOnTheirScreens()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// Each repeated entry holds a straight shot and a 0.3 second wait on two lines; 700 of
			// them play the match before the leaderboard and the achievements are opened.
			string output = MenuTests.Menu(player, TournamentTests.Then(TournamentTests.Start("Tournament2", 0), "call MenuVisibilityScript.LoadMatchScreen", "wait 1")
				.Concat(Enumerable.Repeat("call MatchScript.HitStraightShot\nwait 0.3", 700))
				.Concat(new[] { "call SettingsScript.showLeaderboard", "call GooglePlusScript.googleSignOut", "call GooglePlusScript.ShowAchievements" }).ToArray());

			Assert.Matches("leaderboards: .*SIX_HITTER_LEADERBOARD_ID [1-9]", output);
			// After the sign-out, ShowAchievements must sign in again before it reports
			// achievements, in that order in the output.
			Assert.Matches("sign-in: signed out\n(.*\n)*sign-in: signed in as Local Player\n(.*\n)*achievements: .*RUNS_ACHIEVEMENT_ID \\d", output);
		}

		[Fact]
		public void ThePrizesPopupSignsInAndRegistersThePlayer()
		{
			// With GPGSDismissed at 1, launch does not sign in, so the only sign-in comes from the
			// popup.
			Player player = new Player().Saved("{\"GPGSDismissed\":1}");
			string server = OwnServer(player);
			// The profile service answers with the player's picture
			Directory.CreateDirectory(Path.Combine(server, "data/entry/api/user"));
			File.WriteAllText(Path.Combine(server, "data/entry/api/user/local-player"), "{\"entry\":{\"gphoto$thumbnail\":{\"$t\":\"http://lh3.example/me.jpg\"}}}");
			string output = player.Run("wait 1", "show", "call PrizesSignIn.GPlusSignin", "wait 1", "show", "call IntroScript.StartGame", "wait 1", "show");
			var screens = Player.Screens(output);

			Assert.Contains("popup\n", screens[0]);
			Assert.Contains("sign-in: signed in as Local Player", output);
			Assert.DoesNotContain("popup", screens[1]);
			Assert.Contains("gSignOutSprite\ntapContinue", screens[1]);
			Assert.Contains("WWW OK! EMAIL DATA ok", output);
			// The server copy records the registration request in its submit file.
			Assert.Contains("contestMode=register&game_id=pct20_android&googleId=local-player", File.ReadAllText(Path.Combine(server, "submit")));
			Assert.DoesNotContain("yoyoMain", screens[2]);

			player = new Player().Saved("{\"GPGSDismissed\":1}");
			OwnServer(player);
			// Closing the popup without signing in lets StartGame reach yoyoMain, which the
			// signed-in run must not show.
			screens = Player.Screens(player.Run("wait 1", "call PrizesSignIn.Close", "show", "call IntroScript.StartGame", "wait 1", "show"));
			Assert.DoesNotContain("popup", screens[0]);
			Assert.Contains("yoyoMain", screens[1]);
		}

		[Fact]
		public void WithoutTheGameServerThePrizesAndRegistrationFailAndTheGameGoesOn()
		{
			Player player = new Player().Saved("{\"GPGSDismissed\":1}");
			// With an empty server folder the requests fail and the popup is not shown, yet the
			// sign-in still succeeds and StartGame reaches PermissionPopupScreen.
			player.Settings["GAME_SERVER_DIR"] = "";
			string output = player.Run("wait 1", "show", "call PrizesSignIn.GPlusSignin", "wait 1", "call IntroScript.StartGame", "wait 1", "show");
			var screens = Player.Screens(output);

			Assert.DoesNotContain("popup", screens[0]);
			Assert.Contains("WWW Error! ", output);
			Assert.Contains("sign-in: signed in as Local Player", output);
			Assert.Contains("PermissionPopupScreen", screens[1]);
		}
	}
}

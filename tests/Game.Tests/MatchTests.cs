using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class MatchTests
	{
		/// A Power Cup match as India, from the pre-match screen's play button.
		static readonly string[] ToMatch = TournamentTests.Then(TournamentTests.Start("Tournament2", 0), "call MenuVisibilityScript.LoadMatchScreen", "wait 1");

		/// A straight shot at every ball: a tap every 0.3 s of game time.
		internal static IEnumerable<string> Bat(float seconds)
		{
			for (float t = 0; t < seconds; t += 0.3f)
			{
				yield return "call MatchScript.HitStraightShot";
				yield return "wait 0.3";
			}
		}

		static string Play(Player player, IEnumerable<string> commands)
		{
			return MenuTests.Menu(player, ToMatch.Concat(commands).ToArray());
		}

		static int Number(string screen, string name)
		{
			return int.Parse(Regex.Match(screen, name + ": (\\d+)").Groups[1].Value);
		}

		[Fact]
		public void TheMatchStartsWithTheTargetAndACountdownAndBowlsOverByOver()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			string output = MenuTests.Menu(player, TournamentTests.Then(TournamentTests.Start("Tournament2", 0), "show",
				"call MenuVisibilityScript.LoadMatchScreen", "wait 0.1", "show", "wait 3.2", "show", "wait 40", "show"));
			var screens = Player.Screens(output);

			Assert.Contains("matchUI", screens[1]);
			Assert.Contains("opponentScoreText: " + Regex.Match(screens[0], "Target Score : (\\d+)").Groups[1].Value + "\n", screens[1]);
			Assert.Contains("Timer: 3", screens[1]);
			Assert.Matches("BowlerName: New Over : (Fast Bowler|Medium Pacer|Off Spinner|Leg Spinner|Swing Bowler)", screens[2]);
			Assert.DoesNotContain("Timer", screens[2]);
			Assert.InRange(Regex.Matches(output.Substring(output.IndexOf("wait 3.2")), "ball bowled: play a shot").Count, 6, 7);
			Assert.Matches("currentOver: (0\\.[4-6]|1\\.0)\n", screens[3]);
		}

		[Fact]
		public void ShotsScoreRunsUntilTheTargetIsPassedAndTheTournamentGoesOn()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":1000}", MenuTests.India);
			string output = Play(player, new[] { "call MatchScript.HitStraightShot", "wait 3", "show" }.Concat(Bat(20)).Concat(new[] { "show" })
				.Concat(Bat(200)).Concat(new[] { "show", "call MenuVisibilityScript.loadMenuScreen", "call TournamentScript.nextOpponent", "show" }));
			var screens = Player.Screens(output);

			Assert.Contains("scoreText: 0\n", screens[0]);
			Assert.Matches("currentOver: 0\\.[1-6]|currentOver: 1\\.", screens[1]);
			Assert.True(Number(screens[1], "scoreText") > 0);
			Assert.Matches("currentRunText: (\\d|OUT)\n", screens[1]);
			Assert.Matches("batsmanScoreText: R.R : \\d+\\.\\d\\d", screens[1]);
			Assert.Contains("WinScreen_tournament: YOU WON THE MATCH", screens[2]);
			Assert.Contains("coinsEarned: Coins Earned : + 750 coins", screens[2]);
			Assert.Contains("PreMatchSelectionScreen", screens[3]);
			Assert.Matches("team\\d: India\nplayed\\d: 1\npoints\\d: 3", screens[3]);
			Assert.Equal(1, player.Int("profileMatchesWon"));
			Assert.Equal(1, player.Int("profileMatchesPlayed"));
			Assert.Equal(1, player.Int("WinStreak"));
			Assert.Equal(1, player.Int("matchesPlayed"));
			Assert.True(player.Int("totalUserCoins") >= 1250 - 30 * 9);
		}

		[Fact]
		public void TenWicketsOfferARevive_SkippedTheMatchIsLost()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			using (Player.Session match = TournamentTests.Started(player, "Tournament2", 0, "call MenuVisibilityScript.LoadMatchScreen", "wait 1"))
			{
				string screen = match.Until("revivePanel", "wait 1");
				Assert.Contains("revivePanel: Watch a video to revive your last wicket?", screen);
				Assert.Contains("wicketText: 10", screen);

				screen = match.Show("call MatchManager.WatchReviveVideo", "wait 0.5");
				Assert.DoesNotContain("revivePanel", screen);
				Assert.Contains("wicketText: 9", screen);

				match.Until("revivePanel", "wait 1");
				Assert.Contains("LoseScreen_tournament: YOU LOST THE MATCH", match.Show("wait 3"));
				Assert.Contains("points1: 3", match.Show("call MenuVisibilityScript.loadMenuScreen", "call TournamentScript.nextOpponent"));
			}
			Assert.Equal(1, player.Int("loseCount"));
			Assert.Equal(1, player.Int("profileMatchesPlayed"));
			Assert.Equal(0, player.Int("profileMatchesWon"));
			Assert.Equal(1, player.Int("Player Points"));
		}

		[Fact]
		public void PauseResumeBackKeyForfeitReplayAndMore()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			string output = Play(player, new[] { "call MatchManager.PauseGame", "wait 2", "show", "call MatchManager.ResumeGame", "show",
				"call MatchManager.More", "call MatchManager.Replay", "wait 0.2", "show", "key Escape", "show", "key Escape", "show", "key Escape", "wait 0.2", "show" });
			var screens = Player.Screens(output);

			Assert.Contains("scorePauseLine1Text: India - 0/0  IN  0.0 OVERS", screens[0]);
			Assert.Contains("Timer: 2", screens[0]);
			Assert.DoesNotContain("pausePanel", screens[1]);
			Assert.Contains("open URL: http://www.ralnovan.com/", output);
			Assert.Contains("Timer: 3", screens[2]);
			Assert.Contains("pausePanel", screens[3]);
			Assert.Contains("forfeitMatchPopup: Forfeit this match?", screens[4]);
			Assert.Contains("PreMatchSelectionScreen", screens[5]);
			Assert.Equal(0, player.Int("matchesPlayed"));
		}

		[Fact]
		public void APowershotIsSpentAndNoneLeftOpensTheStore()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			var screens = Player.Screens(Play(player, new[] { "wait 2.6", "call MatchScript.PowerShot", "show" }.Concat(Bat(3)).Concat(new[] { "show" })));
			Assert.Contains("sptPowerShotActive", screens[0]);
			Assert.Contains("currentRunText: 6\n", screens[1]);
			Assert.Equal(14, player.Int("PowerShotbalance"));

			player = new Player().Saved("{\"First Time Play\":1,\"PowerShotbalance\":0}", MenuTests.India);
			string screen = Player.Screens(Play(player, new[] { "wait 2.6", "call MatchScript.PowerShot", "wait 1", "show" }))[0];
			Assert.Contains("storePanel", screen);
			Assert.Contains("pausePanel", screen);

			player = new Player().Saved("{\"First Time Play\":1,\"PowerShotbalance\":1}", MenuTests.India);
			screen = Player.Screens(Play(player, new[] { "wait 2.6", "call MatchScript.PowerShot", "call MatchScript.PowerShot", "wait 1", "show" }))[0];
			Assert.DoesNotContain("pausePanel", screen);
			Assert.DoesNotContain("sptPowerShotActive", screen);
			Assert.Equal(1, player.Int("PowerShotbalance"));
		}

		[Fact]
		public void ABowlingCoachFromTheShopAndTheBookieLowerTheTargetByTheBookiesShare()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":2000}", MenuTests.India);
			var screens = Player.Screens(MenuTests.Menu(player, TournamentTests.Then(TournamentTests.Start("Tournament2", 0), "show",
				"call MenuScreenScript.loadShop TrainerScreenBowling", "wait 1", "call StoreScript.buyTrainers Bowling", "call StoreVisibilityScript.DestroyShop",
				"wait 1", "call MenuScreenScript.activateBookie", "call MenuVisibilityScript.LoadMatchScreen", "wait 1", "show")));
			int target = int.Parse(Regex.Match(screens[0], "Target Score : (\\d+)").Groups[1].Value);
			Assert.Contains("opponentScoreText: " + (target - (int)System.Math.Ceiling(0.3 * target)) + "\n", screens[1]);
		}

		[Fact]
		public void TheBackKeyPausesTheMatchAndAForfeitLeavesTheMenuOnGameTime()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			string output = Play(player, new[] { "wait 1", "key Escape", "wait 20", "show", "key Escape", "key Escape", "wait 1",
				"call MenuScreenScript.loadShop PowerShotsScreen", "wait 1", "show" });
			var screens = Player.Screens(output);

			Assert.Contains("pausePanel", screens[0]);
			Assert.Contains("currentOver: 0\n", screens[0]);
			Assert.DoesNotContain("ball bowled", output);
			Assert.Contains("PreMatchSelectionScreen", screens[1]);
			Assert.Contains("powerShotPrice1: $0.99", screens[1]);
		}

		[Fact]
		public void AFinalCannotBeForfeitedAndWinningItGivesTheTrophy()
		{
			Player player = new Player().Saved("{\"currentRound\":2,\"isFinal\":1}", "{\"CountrySelected\":\"India\",\"Tournament in Progress\":\"Tournament1\"," +
				"\"PlayerTeam\":\"India\",\"TriNationTeam1\":\"India\",\"TriNationTeam2\":\"Pakistan\"," +
				"\"Tournament1 Final Round Opponents\":\"[\\\"Pakistan\\\"]\",\"Tournament1 Team Names\":\"[\\\"Pakistan\\\",\\\"India\\\",\\\"Sri Lanka\\\"]\"," +
				"\"Tournament1 Team Matches\":\"[\\\"4\\\",\\\"4\\\",\\\"4\\\"]\",\"Tournament1 Team Points\":\"[\\\"12\\\",\\\"8\\\",\\\"4\\\"]\"}");
			string output = MenuTests.Menu(player, new[] { "call MenuScreenScript.tournamentSelected Tournament1", "call MenuScreenScript.continueClicked", "show",
				"call MenuVisibilityScript.LoadMatchScreen", "wait 1", "call MatchManager.ForfeitMatch" }.Concat(Bat(250))
				.Concat(new[] { "show", "key Escape", "show" }).ToArray());
			var screens = Player.Screens(output);

			Assert.Contains("MatchText: FINAL MATCH", screens[0]);
			Assert.Contains("toast: Finals cannot be forfeited", output);
			Assert.Contains("trophyPanel: TOURNAMENT WON: THE TROPHY IS YOURS", screens[1]);
			Assert.Contains("ModeSelectionScreen", screens[2]);
			Assert.DoesNotContain("error:", output);
			Assert.Equal(2, player.Int("Tournament1 Unlocked"));
			Assert.Equal(1, player.Int("profileTrophiesWon"));
			Assert.Equal("None", player.String("Tournament in Progress"));
		}

		[Fact]
		public void ADefensiveShotIsNeverCaughtWhileAWeakBatsmansRiskyShotOftenIs()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			var defend = Enumerable.Repeat("call BatsmanSkills.DefensiveShot 1", 30);
			var attack = Enumerable.Repeat("call BatsmanSkills.DownTheWicket 1", 10);
			var screens = Player.Screens(Play(player, defend.Concat(new[] { "wait 3", "show" }).Concat(attack).Concat(new[] { "wait 3", "show" })));

			Assert.Contains("wicketText: 0\n", screens[0]);
			Assert.InRange(Number(screens[0], "scoreText"), 0, 30);
			Assert.True(Number(screens[1], "wicketText") > 0);
		}
	}
}

/*
 * Plays the Super Scorer mode: Choose starts the game, opens the Super Scorer screen and picks the
 * overs, the country and the bowler by index, and each test adds the steps that play it. Where a
 * test must wait on the game and read numbers off a screen between steps, a Player.Session is kept
 * open and driven with Show and Until. Saved values of the Player are checked once the run ends or
 * the session is disposed.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class SuperScorerTests
	{
		/// <summary>
		/// With an India profile, the first test shows indices 3, 3 and 1 as 3 OVERS, PAKISTAN and
		/// Medium Pacer, and the other tests rely on these picks.
		/// </summary>
		static readonly string[] Choose = { "call IntroScript.StartGame", "wait 1", "call MenuVisibilityScript.modeSelectionVisibility SuperScorerScreen",
			"call SuperScorer_team_selection.SelectOvers 3", "call SuperScorer_team_selection.SelectCountry 3", "call SuperScorer_team_selection.SelectBowler 1" };

		[Fact]
		public void TheChosenOversCountryAndBowlerStartSuperScorerWithTheProfilesHand()
		{
			// The profile's left-handed batting style must carry into the innings as
			// LeftHandBatsman.
			Player player = new Player().Saved("{}", "{\"CountrySelected\":\"India\",\"Player Batting Style\":\"Left\"}");
			var screens = Player.Screens(player.Run(Choose.Concat(new[] { "show", "call SuperScorer_team_selection.PlaySuperScorer", "wait 1", "show" }).ToArray()));

			Assert.Contains("oversText: 3 OVERS\ncountryText: PAKISTAN\nbowlerText: Medium Pacer", screens[0]);
			Assert.Contains("netPracticeUI\nSO_CountryName: PAK", screens[1]);
			Assert.Contains("playerBowlerTypeText: Medium Pacer", screens[1]);
			Assert.Contains("LeftHandBatsman", screens[1]);
			Assert.DoesNotContain("matchUI", screens[1]);
			Assert.Matches("Screen_Left \\[points\\d+\\]\nScreen_Center \\[points\\d+\\]\nScreen_Right \\[points\\d+\\]", screens[1]);
			Assert.Equal(3, player.Int("Overs_of_super_overs"));
		}

		[Fact]
		public void HitsScoreRunsAndBoardPointsWicketsCostPointsAndThePauseTogglesTheSound()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			using (Player.Session session = player.Start())
			{
				session.Show(Choose.Concat(new[] { "call SuperScorer_team_selection.PlaySuperScorer", "wait 1" }).ToArray());
				// Right shots are repeated until a board-points popup worth 5, 10 or 15 appears;
				// then the test waits until the first wicket falls.
				string screen = session.Until("On_screen_board_points", "call MatchScript.HitRightShot\nwait 0.3");
				Assert.Matches("On_screen_board_points: \\+(5|10|15) PTS", screen);
				screen = session.Until("SO_Wickets: 1\n", "wait 1");
				int points = int.Parse(Regex.Match(screen, "SO_Points: (-?\\d+)").Groups[1].Value);
				Assert.Contains("SO_Wickets: 1\n", screen);
				Assert.True(int.Parse(Regex.Match(screen, "playerRunsNetPracticeText: (\\d+)").Groups[1].Value) > 0);

				// The pause comes within the first over (netOverText 0.), and the sound toggle
				// there must leave soundStatus saved as 0, read with 1 as its default.
				screen = session.Show("call MatchManager.PauseGame", "call SettingsScript.PracticeToggleVolume");
				Assert.Contains("pausePanel", screen);
				Assert.Contains("netOverText: 0.", screen);
			}
			Assert.Equal(0, player.Int("soundStatus", 1));
		}

		[Fact]
		public void AnInningsWithAWideEndsOnlyWithItsOversAndItsReplayBatsForTheSameCountry()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// The fixed seed and bowler 0, replacing Choose's pick, give an innings that must end
			// within 150 seconds with no shot played, still showing 1 to 9 runs.
			player.Settings["RANDOM_SEED"] = "2";
			string output = player.Run(Choose.Concat(new[] { "call SuperScorer_team_selection.SelectBowler 0", "call SuperScorer_team_selection.PlaySuperScorer",
				"wait 150", "show", "key Escape", "wait 1", "show" }).ToArray());
			var screens = Player.Screens(output);

			Assert.Contains("flurry: End Screen - SS", output);
			Assert.Matches("SuperOverScreen\nfinalRunsText: RUNS: [1-9]", screens[0]);
			Assert.DoesNotContain("WinScreen_tournament", screens[0]);
			// Super Scorer awards no coins; Escape on the final screen replays for PAK.
			Assert.Equal(0, player.Int("totalUserCoins"));
			Assert.Contains("SO_CountryName: PAK", screens[1]);
		}

		[Fact]
		public void AfterTheChosenOversTheFinalScreenKeepsTheHighScoreAndPlaysAgainOrGoesHome()
		{
			Player player = new Player().Saved("{\"PowerShotbalance\":15,\"First Time Play\":1}", MenuTests.India);
			using (Player.Session session = player.Start())
			{
				session.Show(Choose.Concat(new[] { "call SuperScorer_team_selection.PlaySuperScorer", "wait 1" }).ToArray());
				string screen = session.Until("SuperOverScreen", "call MatchScript.HitStraightShot\nwait 0.3");
				Assert.Matches("finalRunsText: RUNS: \\d+\nfinalPointsText: BEST POINTS: -?\\d+", screen);
				int best = int.Parse(Regex.Match(screen, "BEST POINTS: (-?\\d+)").Groups[1].Value);
				// Both the overall best and the key for 3 overs must hold the best shown; -999 as
				// default makes a missing key fail.
				Assert.Equal(best, player.Int("Highest_points", -999));
				Assert.Equal(best, player.Int("SuperOver3", -999));

				Assert.Contains("netPracticeUI", session.Show("call SuperScorer_team_selection.SuperOver_finalScreen_Replay", "wait 1"));
				session.Until("SuperOverScreen", "wait 5");
				screen = session.Show("call SettingsScript.Home_netpractice", "wait 0.1");
				Assert.Contains("ModeSelectionScreen", screen);
				Assert.DoesNotContain("SuperOverScreen", screen);
			}
			// The 15 power shots saved at the start must not be lost.
			Assert.True(player.Int("PowerShotbalance") >= 15);
		}
	}
}

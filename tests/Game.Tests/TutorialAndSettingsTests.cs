/*
 * Each test drives the game through a scripted list of menu commands on a Player, then checks
 * captured screens and saved values. A script mixes "call", "wait" and "show" steps, and each
 * "show" adds one snapshot to the array that Player.Screens returns, in order.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class TutorialAndSettingsTests
	{
		[Fact]
		public void TheFirstPlayButtonShowsTheTutorialOnceAndItGoesOnIntoTheChosenMatch()
		{
			Player player = new Player();
			// After the tutorial ends, the match is paused and forfeited, then reopened, so
			// screens[3] shows the second entry going straight into the match.
			var screens = Player.Screens(MenuTests.Menu(player, TournamentTests.Then(new[] { "call SettingsScript.ToggleCountrySelection",
				"call MenuVisibilityScript.modeSelectionVisibility ModeSelectionScreen" }.Concat(TournamentTests.Start("Tournament2", 0)).ToArray(),
				"show", "call MenuVisibilityScript.LoadMatchScreen", "wait 0.5", "show", "call Tutorial.EndTutorial", "wait 0.5", "show",
				"call MatchManager.PauseGame", "call MatchManager.ForfeitMatch", "wait 1", "call MenuVisibilityScript.LoadMatchScreen", "wait 0.5", "show")));
			// The target score read from screens[0] must reappear as the opponent's score text
			// once the tutorial ends.
			string target = Regex.Match(screens[0], "Target Score : (\\d+)").Groups[1].Value;

			Assert.Contains("tutorialText: HOW TO PLAY", screens[1]);
			Assert.DoesNotContain("matchUI", screens[1]);
			Assert.Contains("opponentScoreText: " + target + "\n", screens[2]);
			Assert.Contains("matchUI", screens[3]);
			Assert.DoesNotContain("tutorialText", screens[3]);
			Assert.Equal(1, player.Int("TutorialSeen"));
		}

		[Fact]
		public void ClearingTheSavedGameWipesIt()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":900,\"profileMatchesPlayed\":4}", MenuTests.India);
			MenuTests.Menu(player, "call ClearPlayerPrefs.ClearPrefs");

			// The -1 default tells a removed key apart from a stored zero.
			Assert.Equal(-1, player.Int("totalUserCoins", -1));
			Assert.Equal(-1, player.Int("profileMatchesPlayed", -1));
			Assert.Equal("", player.String("CountrySelected"));
		}

		[Fact]
		public void APopupsCloseButtonClosesIt()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			var screens = Player.Screens(MenuTests.Menu(player, "call MenuVisibilityScript.modeSelectionVisibility IndiaPakLocationSelectionScreen",
				"call location2.LoadLocation", "show", "call closeButton.DeactivateParentGameobject", "show"));

			// With an empty save, loading location2 raises the unlock popup, and its close button
			// must hide both itself and the popup.
			Assert.Contains("unlockPopup: Collect 15 stars", screens[0]);
			Assert.DoesNotContain("unlockPopup", screens[1]);
			Assert.DoesNotContain("closeButton", screens[1]);
		}
	}
}

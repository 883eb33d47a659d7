using Xunit;

namespace Game.Tests
{
	public class TutorialAndSettingsTests
	{
		[Fact]
		public void TheTutorialIsMarkedSeenHidesTheBannerAndEndsInTheMatch()
		{
			Player player = new Player { FirstScene = "TutorialScene" };
			string output = player.Run("call Tutorial.EndTutorial", "wait 0.5", "show");

			Assert.StartsWith("ads: banner hidden", output);
			Assert.Contains("matchUI", Player.Screens(output)[0]);
			Assert.Equal(1, player.Int("TutorialSeen"));
		}

		[Fact]
		public void ClearingTheSavedGameWipesIt()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":900,\"profileMatchesPlayed\":4}", "{\"CountrySelected\":\"India\"}");
			MenuTests.Menu(player, "call ClearPlayerPrefs.ClearPrefs");

			Assert.Equal(-1, player.Int("totalUserCoins", -1));
			Assert.Equal(-1, player.Int("profileMatchesPlayed", -1));
			Assert.Equal("", player.String("CountrySelected"));
		}

		[Fact]
		public void APopupsCloseButtonClosesIt()
		{
			Player player = new Player().Saved("{}", "{\"CountrySelected\":\"India\"}");
			var screens = Player.Screens(MenuTests.Menu(player, "call MenuVisibilityScript.modeSelectionVisibility IndiaPakLocationSelectionScreen",
				"call location2.LoadLocation", "show", "call closeButton.DeactivateParentGameobject", "show"));

			Assert.Contains("unlockPopup: Collect 15 stars", screens[0]);
			Assert.DoesNotContain("unlockPopup", screens[1]);
			Assert.DoesNotContain("closeButton", screens[1]);
		}
	}
}

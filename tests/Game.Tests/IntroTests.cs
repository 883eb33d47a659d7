using Xunit;

namespace Game.Tests
{
	public class IntroTests
	{
		[Fact]
		public void FirstLaunchShowsTheIntroAndStartGameLoadsTheMenu()
		{
			Player player = new Player();
			string output = player.Run("show", "call IntroScript.StartGame", "show", "wait 1", "show");
			var screens = Player.Screens(output);

			Assert.Contains("tapText: TAP TO CONTINUE", screens[0]);
			Assert.Contains("tapText: LOADING...", screens[1]);
			Assert.DoesNotContain("tapText", screens[2]);
			Assert.Contains("PermissionPopupScreen", screens[2]);
			Assert.DoesNotContain("error:", output);
			Assert.Equal(1, player.Int("First Time Play"));
			Assert.Equal(15, player.Int("PowerShotbalance"));
		}

		[Fact]
		public void RemoteConfigSetsThePowershotRewardAndItsErrorPathKeepsTheDefault()
		{
			string[] commands = { "call IntroScript.StartGame", "wait 1", "show" };

			Assert.Contains("incentivisedPowershotText: 20", Player.Screens(new Player().WithServer().Run(commands))[0]);
			Assert.Contains("incentivisedPowershotText: 10", Player.Screens(new Player().Run(commands))[0]);
		}

		[Fact]
		public void PowershotsAreKeptAcrossLaunches()
		{
			Player player = new Player();
			player.Saved("{\"First Time Play\":1,\"PowerShotbalance\":3}").Run();

			Assert.Equal(3, player.Int("PowerShotbalance"));
		}

		[Fact]
		public void SoundButtonTogglesTheSoundAndTheSettingStays()
		{
			Player player = new Player();
			string output = player.Run("call IntroScript.Sound_Play_Stop", "show");

			Assert.Contains("Sound_btn [sound_off]", Player.Screens(output)[0]);
			Assert.Equal(0, player.Int("soundStatus", 1));
			Assert.Equal(1, player.Int("SoundOFFInIntroScreen"));

			output = player.Run("call IntroScript.Sound_Play_Stop", "call IntroScript.Sound_Play_Stop", "show");
			Assert.Contains("Sound_btn [sound_on]", Player.Screens(output)[0]);
			Assert.Equal(0, player.Int("soundStatus", 1));
			Assert.Equal(2, player.Int("SoundOFFInIntroScreen"));
			Assert.Equal(1, player.Int("SoundONInIntroScreen"));
		}

		[Fact]
		public void BackButtonOpensAndClosesTheExitPopup()
		{
			Player player = new Player();
			string output = player.Run("key Escape", "show", "key Escape", "show", "key Escape", "call IntroScript.ExitNo", "show",
				"call IntroScript.OpenStaticExitAd", "call IntroScript.ExitYes", "show");
			var screens = Player.Screens(output);

			Assert.Contains("exitPopup", screens[0]);
			Assert.DoesNotContain("exitPopup", screens[1]);
			Assert.DoesNotContain("exitPopup", screens[2]);
			Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.ralnovan.gullycricket", output);
			Assert.Equal(3, screens.Count);
		}

		[Fact]
		public void LocationPermissionIsAskedOnceThenTheGameStarts()
		{
			Player player = new Player();
			string output = player.Run("call IntroScript.ShowPermissionPopup", "show", "call IntroScript.RequestPermission", "show", "wait 2");
			var screens = Player.Screens(output);

			Assert.Contains("permissionPopup", screens[0]);
			Assert.DoesNotContain("permissionPopup", screens[1]);
			Assert.Contains("tapText: LOADING...", screens[1]);
			Assert.Contains("permission request: android.permission.ACCESS_COARSE_LOCATION (not granted)", output);

			output = player.Run("call IntroScript.ShowPermissionPopup", "show");
			Assert.DoesNotContain("permissionPopup", Player.Screens(output)[0]);
			Assert.Contains("tapText: LOADING...", Player.Screens(output)[0]);
		}
	}
}

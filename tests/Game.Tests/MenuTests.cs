using Xunit;

namespace Game.Tests
{
	public class MenuTests
	{
		/// India's side chosen, as saved after the first launch.
		internal const string India = "{\"CountrySelected\":\"India\"}";

		/// Launches, opens the menu and runs the commands there.
		internal static string Menu(Player player, params string[] commands)
		{
			// The game is started and given a second before the commands, so they run on the menu
			// scene. Three commands make a five-line script.
			string[] all = new string[commands.Length + 2];
			all[0] = "call IntroScript.StartGame";
			all[1] = "wait 1";
			commands.CopyTo(all, 2);
			return player.Run(all);
		}

		[Fact]
		public void MenuOpensOnTheScreenTheIntroChoseAndSwitchesScreens()
		{
			// The same 1200 coins must show in both coin texts. The intro opens the mode selection
			// screen, not the player selection one.
			Player player = new Player().Saved("{\"First Time Play\":1,\"totalUserCoins\":1200}", India);
			var screens = Player.Screens(Menu(player, "show", "call MenuVisibilityScript.modeSelectionVisibility PlayerSelectionScreen", "show"));

			Assert.Contains("ModeSelectionScreen", screens[0]);
			Assert.Contains("MenuSceneCoinText: 1200", screens[0]);
			Assert.Contains("CoinsTopText: 1200", screens[0]);
			Assert.Contains("PlayerSelectionScreen", screens[1]);
			Assert.DoesNotContain("ModeSelectionScreen", screens[1]);
		}

		[Fact]
		public void ChoosingACountryLeavesTheFirstScreenAndIsKept()
		{
			Player player = new Player();
			// No PlayerPrefs file is written, so this is a first launch and it opens on the
			// permission popup. The toggle picks India there.
			var screens = Player.Screens(Menu(player, "call SettingsScript.ToggleCountrySelection", "show",
				"call MenuVisibilityScript.modeSelectionVisibility ModeSelectionScreen", "show"));

			Assert.Contains("PermissionPopupScreen", screens[0]);
			Assert.Contains("countrySelectedText: India", screens[0]);
			Assert.Contains("ModeSelectionScreen", screens[1]);
			Assert.Equal("India", player.String("CountrySelected"));

			// A second launch of the same Player reads the prefs the first one saved. India is
			// ticked, and toggling switches to Pakistan.
			screens = Player.Screens(Menu(player, "show", "call SettingsScript.ToggleCountrySelection", "show"));
			Assert.Contains("IndiaTick", screens[0]);
			Assert.Contains("countrySelectedText: Pakistan", screens[1]);
			Assert.Equal("Pakistan", player.String("CountrySelected"));
			Assert.Contains("PakistanTick", Player.Screens(Menu(player, "show"))[0]);
		}

		[Fact]
		public void CountryChoiceReloadsThatSidesDescriptionsOnlineAndOfflineOnce()
		{
			// With the stub servers, and again with none, toggling from India loads Pakistan's
			// descriptions and makes India the opponent.
			Player player = new Player().WithServer().Saved("{}", India);
			Menu(player, "call SettingsScript.ToggleCountrySelection", "wait 1");
			Assert.Contains("Play as Pakistan in Hyderabad 1983", player.String("level_1_description"));
			Assert.Contains("\"India\"", player.String("ChallengeLevel1Opponent"));

			player = new Player().Saved("{}", India);
			Menu(player, "call SettingsScript.ToggleCountrySelection", "wait 1");
			Assert.Contains("Play as Pakistan in Hyderabad 1983", player.String("level_1_description"));
			// Back to India in a later launch, the opponent follows the side, but the description
			// stays the one loaded by the first toggle.
			Menu(player, "call SettingsScript.ToggleCountrySelection", "wait 1");
			Assert.Contains("Play as Pakistan in Hyderabad 1983", player.String("level_1_description"));
			Assert.Contains("\"Pakistan\"", player.String("ChallengeLevel1Opponent"));
		}

		[Fact]
		public void ProfileNameBattingStyleCareerAndTrophies()
		{
			// Tournament2 Unlocked at 2 wins the second trophy only; the first stays locked.
			Player player = new Player().Saved("{\"profileMatchesPlayed\":7,\"profileSixesHit\":12,\"Tournament2 Unlocked\":2}", India);
			// The box is emptied before the profile is saved, so the continue button goes. The
			// saved name is not the typed one: it is ABC on screen and abc in the prefs.
			var screens = Player.Screens(Menu(player, "type inputText Ravi", "call MenuScreenScript.checkForText", "show",
				"type inputText ", "call MenuScreenScript.checkForText", "show",
				"call MenuScreenScript.savePlayerProfile", "call TrophyScript.lockUnlockTrophies", "show"));

			Assert.Contains("profileContinueBtn", screens[0]);
			Assert.DoesNotContain("profileContinueBtn", screens[1]);
			Assert.Contains("playerName: ABC", screens[2]);
			Assert.Matches("battingStyle: (Left|Right) Handed Batsman", screens[2]);
			Assert.Contains("profileMatchesPlayedText: 7", screens[2]);
			Assert.Contains("profileSixesHitText: 12", screens[2]);
			Assert.Contains("Trophy2Won", screens[2]);
			Assert.Contains("Trophy1Locked", screens[2]);
			Assert.DoesNotContain("Trophy2Locked", screens[2]);
			Assert.Equal("abc", player.String("Player Profile Name"));
		}

		[Fact]
		public void NoTournamentInProgressShowsNoPopup()
		{
			// resetTourney overwrites the saved Tournament1 with None, so the check that follows
			// finds nothing to continue.
			Player player = new Player().Saved("{}", "{\"CountrySelected\":\"India\",\"Tournament in Progress\":\"Tournament1\"}");
			var screens = Player.Screens(Menu(player, "call MenuScreenScript.resetTourney", "call MenuScreenScript.checkIfNewOrContinueGame", "show"));

			Assert.DoesNotContain("progressPopup", screens[0]);
			Assert.Equal("None", player.String("Tournament in Progress"));
		}

		[Fact]
		public void UnlockingATournamentPaysItsCoinsAndStaysUnlocked()
		{
			// Unlocking the third tournament costs 7500 coins, so 8000 - 7500 = 500 shows on the
			// top bar and in the prefs. The second tournament stays locked.
			Player player = new Player().Saved("{\"totalUserCoins\":8000}", India);
			var screens = Player.Screens(Menu(player, "call TournamentUnlockScript.showPopUp 3", "show",
				"call TournamentUnlockScript.yesBtnHandler", "call TournamentUnlockScript.noBtnHandler", "show"));

			Assert.Contains("tournament3_Locked: LOCKED", screens[0]);
			Assert.Contains("displayText: Unlock this tournament with coins?", screens[0]);
			Assert.Contains("CoinsTopText: 500", screens[1]);
			Assert.DoesNotContain("unlockPopup", screens[1]);
			Assert.DoesNotContain("tournament3_Locked", screens[1]);
			Assert.Contains("tournament2_Locked: LOCKED", screens[1]);
			Assert.Equal(500, player.Int("totalUserCoins"));

			// A new launch keeps the third unlocked and the fourth locked.
			screens = Player.Screens(Menu(player, "show"));
			Assert.DoesNotContain("tournament3_Locked", screens[0]);
			Assert.Contains("tournament4_Locked: LOCKED", screens[0]);
		}

		[Fact]
		public void TournamentsLockedUntilWonSayHowToUnlock()
		{
			// Unlocked at -1, the fourth tournament can't be bought even with 90000 coins, and the
			// popup offers only OK.
			Player player = new Player().Saved("{\"totalUserCoins\":90000,\"Tournament4 Unlocked\":-1}", India);
			var screens = Player.Screens(Menu(player, "call TournamentUnlockScript.showPopUp 4", "show"));

			Assert.Contains("displayText: Unlock by Winning Tri Series Cup", screens[0]);
			Assert.Contains("OkBtn", screens[0]);
			Assert.DoesNotContain("yesBtn", screens[0]);
		}

		[Fact]
		public void SettingsSoundRatingAndSharing()
		{
			// Rating adds 20 power shots once, 15 + 20 = 35, and the second RateApp opens no
			// second store page.
			Player player = new Player().WithServer().Saved("{\"PowerShotbalance\":15}", India);
			string output = Menu(player, "call SettingsScript.ToggleVolume", "show", "call SettingsScript.RateApp", "call SettingsScript.RateApp",
				"call SettingsScript.shareFacebook", "call SettingsScript.shareMail", "call SettingsScript.OnPrivacyPolicyClicked");

			Assert.Contains("soundText: SOUND OFF", Player.Screens(output)[0]);
			// soundStatus is read with 1 when missing, so the toggle must have saved a 0.
			Assert.Equal(0, player.Int("soundStatus", 1));
			Assert.Equal(35, player.Int("PowerShotbalance"));
			Assert.Equal(1, player.Int("isGameRated"));
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "open URL: market://"));
			Assert.Contains("open URL: http://share.studio.example/appsharer/index.php?appID=com.example.indvspak&feed=FB", output);
			Assert.Contains("email composer: to= subject=Ready to bat for your country?", output);
			Assert.Contains("open URL: http://www.studio.example/corporate/privacy-policy-mobile.asp", output);

			// Sound off is kept for the next launch.
			Assert.Contains("soundText: SOUND OFF", Player.Screens(Menu(player, "show"))[0]);
		}

		[Fact]
		public void SettingsOfflineSayThereIsNoNetwork()
		{
			Player player = new Player().Saved("{}", India);
			// OFFLINE reaches the game as an environment variable. Each of the three commands
			// toasts, none opens a URL, and the rating is not recorded.
			player.Settings["OFFLINE"] = "1";
			string output = Menu(player, "call SettingsScript.shareWhatsapp", "call SettingsScript.MoreGamesSettingsScreen", "call SettingsScript.RateApp");

			Assert.DoesNotContain("open URL", output);
			Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(output, "toast: Internet not available").Count);
			Assert.Equal(0, player.Int("isGameRated"));
		}
	}
}

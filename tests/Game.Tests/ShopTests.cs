/*
 * Drives the shop through command lists run by MenuTests.Menu or a Player.Session, and checks the
 * printed screens, the billing and toast lines, and the values saved for the Player. Shop opens
 * the store on its power-shot tab and waits a second before each test's own commands.
 * Player.Screens yields one entry per show command, in order, so screens[n] is the n-th show. The
 * last test calls Host, Application and StoreHelper directly instead of running a command list.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

namespace Game.Tests
{
	public class ShopTests
	{
		/// <summary>
		/// Returns the output of the whole run; the opening wait of one second lets the store load
		/// before the caller's first command runs.
		/// </summary>
		static string Shop(Player player, params string[] commands)
		{
			return MenuTests.Menu(player, new[] { "call MenuScreenScript.loadShop PowerShotsScreen", "wait 1" }.Concat(commands).ToArray());
		}

		[Fact]
		public void TheShopOpensOnItsTabShowsThePricesSwitchesTabsAndCloses()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// Six shows give screens[0] to screens[5]: the power-shot tab, the coin tab, the
			// trainer tab, after the shop is destroyed, the shop reopened on the bowling trainer,
			// and after two Escape presses.
			var screens = Player.Screens(Shop(player, "show", "call StoreVisibilityScript.showCoinScreen", "show", "call StoreVisibilityScript.showTrainerScreen", "show",
				"call StoreVisibilityScript.DestroyShop", "wait 0.1", "show", "call MenuScreenScript.loadShop TrainerScreenBowling", "wait 1", "show",
				"key Escape", "key Escape", "wait 0.1", "show"));

			Assert.Contains("powershotScreen", screens[0]);
			Assert.Contains("powerShotPrice1: $0.99", screens[0]);
			Assert.Contains("coinScreen\n_10kprice: 10000 COINS", screens[1]);
			Assert.DoesNotContain("powershotScreen", screens[1]);
			Assert.Contains("trainerScreen", screens[2]);
			Assert.DoesNotContain("trainerScreen", screens[3]);
			Assert.DoesNotContain("tab3Object", screens[3]);
			Assert.Contains("bowlingPanel", screens[4]);
			Assert.DoesNotContain("trainerScreen", screens[5]);
		}

		[Fact]
		public void PurchasesAreNotPaidHereAndOfflineTheStoreSaysSo()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":1000,\"PowerShotbalance\":5,\"First Time Play\":1}", MenuTests.India);
			string output = Shop(player, "call StoreScript.buyCoins 10000", "call StoreScript.buyPowerShots 25", "wait 1", "call StoreScript.buyTrainers Bowling", "wait 1");

			Assert.Contains("billing: purchase com.ralnovan.wccc.10000coins not paid", output);
			Assert.Contains("billing: purchase com.ralnovan.indvspak.powershot1 not paid", output);
			// Only the drop to 600 is expected; the unpaid packs add no coins and leave
			// PowerShotbalance at 5.
			Assert.Equal(600, player.Int("totalUserCoins"));
			Assert.Equal(5, player.Int("PowerShotbalance"));

			player = new Player().Saved("{\"totalUserCoins\":1000}", MenuTests.India);
			// With OFFLINE set, each of the two buys must end in its own toast and never reach
			// billing, so the 1000 coins stay.
			player.Settings["OFFLINE"] = "1";
			output = Shop(player, "call StoreScript.buyCoins 30000", "call StoreScript.buyTrainers Batting", "wait 1");
			// Splitting on the toast text gives one piece more than there are matches: two toasts
			// make three pieces, and 3 - 1 = 2.
			Assert.Equal(2, output.Split("toast: Internet not available").Length - 1);
			Assert.DoesNotContain("billing:", output);
			Assert.Equal(1000, player.Int("totalUserCoins"));
		}

		[Fact]
		public void ShortOfCoinsTheUnlockAndTheCoachOpenTheCoinTab()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":100}", MenuTests.India);
			// With only 100 coins, confirming the tournament unlock and asking for the batting
			// coach must both land on the coin tab (tab1Object) instead of their own screens.
			var screens = Player.Screens(MenuTests.Menu(player, "call TournamentUnlockScript.showPopUp 2", "call TournamentUnlockScript.yesBtnHandler", "wait 1", "show",
				"call StoreVisibilityScript.showTrainerScreen", "call TrainerPopUpScript.showPopUp Batting", "show"));

			Assert.Contains("coinScreen", screens[0]);
			Assert.Contains("tab1Object", screens[0]);
			Assert.Contains("coinScreen", screens[1]);
			Assert.DoesNotContain("trainerScreen", screens[1]);
		}

		[Fact]
		public void RewardedVideosGiveTheFreeCoinsWithTheirTimerAndThePowershots()
		{
			Player player = new Player().Saved("{\"totalUserCoins\":50,\"PowerShotbalance\":5,\"First Time Play\":1}", MenuTests.India);
			var screens = Player.Screens(Shop(player, "call StoreVisibilityScript.showCoinScreen", "call StoreScript.ShowAds_store", "wait 0.5", "show",
				"call StoreVisibilityScript.showPowerShotScreen", "call CollectDailyPowershots.TakePowershot", "wait 0.5", "show"));

			Assert.DoesNotContain("Btn_Free", screens[0]);
			Assert.Matches("TimeKeeper\nhour: 0[0-3] : \nminute: \\d\\d : \nsec: \\d\\d", screens[0]);
			Assert.Contains("powershotReceivedPopup: POWERSHOTS RECEIVED", screens[1]);
			// The rewards are checked as changes to the saved values: 50 coins become 150 and 5
			// power shots become 15.
			Assert.Equal(150, player.Int("totalUserCoins"));
			Assert.Equal(15, player.Int("PowerShotbalance"));
			Assert.Equal(1, player.Int("VideoTimer"));

			// A video watched at minute 59 of the hour before: the timer shows what is left of its four hours, in minutes under 60
			DateTime now = DateTime.Now, start = now.AddMinutes(-now.Minute - 1);
			// start is now less its minutes and one more, e.g. 14:20 gives 13:59; start's hour and
			// minute 59 are saved with today's day, month and year.
			player = new Player().Saved("{\"VideoTimer\":1,\"CurrentHour\":" + start.Hour + ",\"CurrentMinute\":59,\"CurrentDay\":" + now.Day + ",\"CurrentMonth\":" + now.Month
				+ ",\"CurrentYear\":" + now.Year + "}", MenuTests.India);
			Match left = Regex.Match(Player.Screens(Shop(player, "call StoreVisibilityScript.showCoinScreen", "show"))[0], "hour: 0(\\d) : \nminute: ([0-5]\\d) : ");
			Assert.True(left.Success);
			// The time shown plus the time passed since start must come back to 240 minutes: 21
			// minutes after 13:59 the timer should read 3 h 39 min, and 219 + 21 = 240; the range
			// leaves slack for seconds.
			Assert.InRange(int.Parse(left.Groups[1].Value) * 60 + int.Parse(left.Groups[2].Value) + (DateTime.Now - start).TotalMinutes, 238, 241);
		}

		[Fact]
		public void AfterALostMatchTheShopShowsItsPricesAndTheFreeCoinsTimer()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			using (Player.Session session = TournamentTests.Started(player, "Tournament2", 0))
			{
				TournamentTests.LoseAMatch(session);
				Assert.Contains("powerShotPrice1: $0.99", session.Show("call MenuScreenScript.loadShop PowerShotsScreen", "wait 1"));
				string screen = session.Show("call StoreVisibilityScript.showCoinScreen", "call StoreScript.ShowAds_store", "wait 0.5");
				Assert.Matches("TimeKeeper\nhour: 0[0-3] : ", screen);
				Assert.DoesNotContain("Btn_Free", screen);
			}
		}

		[Fact]
		public void TheMatchOpensTheStoreFromItsPauseScreenAndTheShopOnItsOwn()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// A Tournament2 match is started and paused; the four shows check the store over the
			// pause screen, the pause screen once the store closes, the shop opened from the match
			// without the match UI, and mode selection after the shop is destroyed.
			var screens = Player.Screens(MenuTests.Menu(player, TournamentTests.Then(TournamentTests.Start("Tournament2", 0),
				"call MenuVisibilityScript.LoadMatchScreen", "wait 1", "call MatchManager.PauseGame", "call StoreScript.OpenStore_PauseScreen", "wait 0.1", "show",
				"call StoreScript.CloseStore", "wait 0.1", "show", "call MatchManager.ShopScreen", "wait 1", "show", "call StoreVisibilityScript.DestroyShop", "wait 0.5", "show")));

			Assert.Contains("storePanel", screens[0]);
			Assert.DoesNotContain("storePanel", screens[1]);
			Assert.Contains("pausePanel", screens[1]);
			Assert.DoesNotContain("matchUI", screens[2]);
			Assert.Contains("_10kprice: 10000 COINS", screens[2]);
			Assert.DoesNotContain("pausePanel", screens[2]);
			Assert.Contains("ModeSelectionScreen", screens[3]);
		}

		/// In this test process: the billing stand-in pays when the test says so, and the purchase is granted.
		[Fact]
		public void APaidPurchaseGrantsItsCoinsPowershotsOrRegion()
		{
			// A new temporary prefs file, set before the host launches, keeps this run's saved
			// coins and unlocks apart from other tests.
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Directory.CreateTempSubdirectory("game-test").FullName, "playerprefs.json"));
			Scenes.Register();
			Host.Launch("IntroScene");
			Application.LoadLevel("MenuScene");
			Host.Frame();
			Host.Frame();
			GoogleIAB.testPaysPurchases = true;
			foreach (string product in new[] { StoreHelper.ID_CONSUMABLE_PackOf10000Coins, StoreHelper.ID_CONSUMABLE_PackOf50PowerShots, StoreHelper.ID_NONCONSUMABLE_CanadaMatches })
			{
				StoreHelper.BuyProduct(product);
				Host.Frame();
				Host.Frame();
			}
			// Payment is switched off before the asserts, so a failing assert cannot leave the
			// static flag on.
			GoogleIAB.testPaysPurchases = false;

			Assert.Equal(10000, StoreHelper.totalUserCoins);
			Assert.Equal(15 + 50 + 20, StoreHelper.totalPowerShots);
			Assert.True(PlayerPrefsX.GetBool("CanadaMatchesPurchaseUnlocked"));
			// The coin label at the top must show the new total as well as StoreHelper.
			Assert.Equal("10000", GameObject.Find("CoinsTopText").GetComponent<Text>().text);
		}
	}
}

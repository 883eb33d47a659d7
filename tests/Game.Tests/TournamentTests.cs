/*
 * Plays the four tournaments through their menus and matches, and checks the pre-match screen, the
 * points tables and the saved progress. Start and Then build command lists; Started and Continue
 * launch a Player.Session and reach the pre-match screen, either choosing a new tournament or
 * continuing the saved one. LoseAMatch and WinAMatch play one match on that session and return the
 * pre-match screen that follows, and Next joins these for a tournament written straight into the
 * saved strings. Teams reads a screen's table rows so screens can be compared.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
	public class TournamentTests
	{
		/// Chooses the tournament and the team (the grid's n-th), as the card and the team buttons do.
		internal static string[] Start(string tournament, int team)
		{
			// Tournament4's team buttons are on Tournament4Script1, the others on the tournament
			// name plus Script; Tournament2 with team 0 gives call Tournament2Script.playerTeam 0.
			string script = tournament == "Tournament4" ? "Tournament4Script1" : tournament + "Script";
			// The list has no launch step: callers put StartGame first (Started) or run it through
			// MenuTests.Menu. Tournament1's callers add one more continueClicked after it.
			return new[] { "call MenuScreenScript.tournamentSelected " + tournament, "call MenuScreenScript.checkIfNewOrContinueGame",
				"call MenuVisibilityScript.modeSelectionVisibility PlayerSelectionScreen", "call " + script + ".playerTeam " + team,
				"call TournamentScript.continueClicked" };
		}

		internal static string[] Then(string[] first, params string[] more)
		{
			return first.Concat(more).ToArray();
		}

		[Fact]
		public void TriSeriesTeamAndTwoOpponentsStartTheTournament()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// The shows fall after the team pick, after three more picks bring up the reselect
			// popup, after reselect and two new picks, and after continue reaches the pre-match
			// screen.
			var screens = Player.Screens(MenuTests.Menu(player, "call MenuScreenScript.tournamentSelected Tournament1",
				"call MenuVisibilityScript.modeSelectionVisibility PlayerSelectionScreen", "call Tournament1Script.playerTeam 4", "show",
				"call Tournament1Script.playerTeam 1", "call Tournament1Script.playerTeam 6", "call Tournament1Script.playerTeam 7", "show",
				"call Tournament1Script.reselectPopupFunc reselect", "call Tournament1Script.playerTeam 2", "call Tournament1Script.playerTeam 13", "show",
				"call TournamentScript.continueClicked", "show"));

			Assert.Contains("opponentSelectionLabel: Select 2 opponents", screens[0]);
			Assert.Contains("reselectPopup:", screens[1]);
			Assert.DoesNotContain("reselectPopup", screens[2]);
			Assert.Contains("teamSelectionContinueButton: CONTINUE", screens[2]);
			Assert.Contains("PreMatchSelectionScreen", screens[3]);
			Assert.Contains("Tournament1PlayerText: Pakistan", screens[3]);
			Assert.Contains("Tournament1OpponentTeamText: New Zealand", screens[3]);
			Assert.Matches("points\\d: 0\\n", screens[3]);
			Assert.Equal("Pakistan", player.String("PlayerTeam"));
			// The opponents are saved as a JSON list inside one string, beside the player's team,
			// the tournament in progress and zero points.
			Assert.Equal("[\"New Zealand\",\"Afghanistan\"]", player.String("Current Tournament Teams"));
			Assert.Equal("Tournament1", player.String("Tournament in Progress"));
			Assert.Equal(0, player.Int("Player Points", -1));
			Assert.Contains("I. Qureshi", player.String("Pakistan_PlayersTemp"));
		}

		[Fact]
		public void TooFewOpponentPicksAreCompletedAtRandom()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			// Start already clicks continue once; a second click with no opponent picked must
			// still save two distinct opponents, neither of them India.
			MenuTests.Menu(player, Then(Start("Tournament1", 0), "call TournamentScript.continueClicked"));

			string[] opponents = System.Text.Json.JsonSerializer.Deserialize<string[]>(player.String("Current Tournament Teams"));
			Assert.Equal(2, opponents.Distinct().Count());
			Assert.DoesNotContain("India", opponents);
		}

		[Fact]
		public void EachTournamentsPreMatchScreenShowsRoundTableOpponentAndTarget()
		{
			// Each row holds a tournament, then the lines its pre-match screen must show for team
			// 1.
			string[][] expected = {
				new[] { "Tournament2", "MatchText: QUALIFIER ROUND 1", "Tournament2PlayerText: Australia", "OpponentTeamImage [" },
				new[] { "Tournament3", "MatchText: GROUP STAGE", "Tournament3PlayerText: Australia", "Group_A_text: GROUP A" },
				new[] { "Tournament4", "MatchText: QUALIFIER 1", "Tournament4PlayerText: Delhi Fighters", "Tournament4OpponentTeamText:" },
			};
			foreach (string[] e in expected)
			{
				Player player = new Player().Saved("{}", MenuTests.India);
				string screen = Player.Screens(MenuTests.Menu(player, Then(Start(e[0], 1), "show")))[0];

				foreach (string line in e.Skip(1))
				{
					Assert.Contains(line, screen);
				}
				// The target must be given in whole runs over 10 overs, within 45 to 65, or 55 to
				// 65 for Tournament3, which also lists 14 teams against the others' 8.
				int target = int.Parse(Regex.Match(screen, "targetText: Target Score : (\\d+) runs in 10 overs").Groups[1].Value);
				Assert.InRange(target, e[0] == "Tournament3" ? 55 : 45, 65);
				Assert.Equal(e[0] == "Tournament3" ? 14 : 8, Regex.Matches(screen, "team\\d+: ").Count);
			}
		}

		[Fact]
		public void CoachesAndBookieAreHiredOnceAndLowerTheTarget()
		{
			// With 2000 coins, the five shows give the pre-match screen, the first bookie popup,
			// the second popup saying the bookie is already active, the coach hired, and the
			// pre-match screen after the shop closes.
			Player player = new Player().Saved("{\"totalUserCoins\":2000}", MenuTests.India);
			string output = MenuTests.Menu(player, Then(Start("Tournament2", 0), "show",
				"call MenuVisibilityScript.modeSelectionVisibility BookieScreen", "call Tournament2Script.showPlayerTeamScreen",
				"call TrainerPopUpScript.showPopUp BookieMain", "show", "call TrainerPopUpScript.YesBtnHandler",
				"call TrainerPopUpScript.showPopUp BookieMain", "show", "call MenuVisibilityScript.modeSelectionVisibility PreMatchSelectionScreen",
				"call MenuScreenScript.loadShop TrainerScreenBatting", "wait 1", "call TrainerPopUpScript.showPopUp Batting",
				"call TrainerPopUpScript.YesBtnHandler", "show", "call StoreVisibilityScript.DestroyShop", "wait 1", "show"));
			var screens = Player.Screens(output);
			int target = int.Parse(Regex.Match(screens[0], "Target Score : (\\d+)").Groups[1].Value);

			Assert.Contains("managePanelFlagImage [India]", screens[1]);
			Assert.Contains("player1 [captainIcon]", screens[1]);
			Assert.Contains("displayText: Are you sure you want to activate Bookie?", screens[1]);
			Assert.Contains("displayText: Bookie has been already activated for the next match", screens[2]);
			Assert.Contains("displayText: Batting Coach successfully hired for the next match", screens[3]);
			// After the bookie and the coach the target falls by 30% rounded up: a target of 60
			// loses 18 and shows 42.
			Assert.Contains("targetText: Target Score : " + (target - (int)System.Math.Ceiling(0.3 * target)) + " runs", screens[4]);
			Assert.DoesNotContain("trainerScreen", screens[4]);
			Assert.Equal(1200, player.Int("totalUserCoins"));

			player = new Player().Saved("{\"totalUserCoins\":1500}", MenuTests.India);
			// activateBookie on its own gives the same cut and leaves 500 of the 1500 coins.
			screens = Player.Screens(MenuTests.Menu(player, Then(Start("Tournament2", 0), "show", "call MenuScreenScript.activateBookie", "show")));
			target = int.Parse(Regex.Match(screens[0], "Target Score : (\\d+)").Groups[1].Value);
			Assert.Contains("targetText: Target Score : " + (target - (int)System.Math.Ceiling(0.3 * target)) + " runs", screens[1]);
			Assert.Equal(500, player.Int("totalUserCoins"));
		}

		/// Plays the match from the pre-match screen without a shot, loses it, and goes on (the result screen's next).
		internal static string LoseAMatch(Player.Session session)
		{
			// No shot is played; the test waits in 5-second steps until the lose screen shows.
			session.Show("call MenuVisibilityScript.LoadMatchScreen");
			session.Until("LoseScreen_tournament", "wait 5");
			// The screen returned is the one after nextOpponent, so callers read the updated table
			// and caption from it.
			return session.Show("call MenuVisibilityScript.loadMenuScreen", "call TournamentScript.nextOpponent");
		}

		/// Plays the match from the pre-match screen with a straight shot at every ball, wins it, and goes on.
		internal static string WinAMatch(Player.Session session)
		{
			// MatchTests.Bat(250) supplies the shots; unlike LoseAMatch, no result screen is
			// waited for before going on.
			session.Show(new[] { "call MenuVisibilityScript.LoadMatchScreen", "wait 1" }.Concat(MatchTests.Bat(250)).ToArray());
			return session.Show("call MenuVisibilityScript.loadMenuScreen", "call TournamentScript.nextOpponent");
		}

		/// Continues a saved tournament (the player's team, then names and values of its saved strings, lists in JSON),
		/// plays its next match, won or lost, and returns the pre-match screen after it.
		static string Next(string tournament, string team, string ints, bool win, params string[] values)
		{
			// CountrySelected, the tournament and the team are always written; each further pair
			// adds one string, e.g. Opponent Teams Points with [5,6,0] adds ,"Opponent Teams
			// Points":"[5,6,0]".
			string strings = "{\"CountrySelected\":\"India\",\"Tournament in Progress\":\"" + tournament + "\",\"PlayerTeam\":\"" + team + "\"";
			for (int i = 0; i < values.Length; i += 2)
			{
				// Quotes in a value are escaped, so a JSON list such as ["England"] is saved as
				// one string; values must come in name and value pairs, or values[i + 1] is out of
				// range.
				strings += ",\"" + values[i] + "\":\"" + values[i + 1].Replace("\"", "\\\"") + "\"";
			}
			using (Player.Session session = Continue(new Player().Saved(ints, strings + "}"), tournament))
			{
				return win ? WinAMatch(session) : LoseAMatch(session);
			}
		}

		static string[] Teams(string screen)
		{
			// Every teamN line's name, in screen order, so the table's order takes part in
			// comparisons.
			return Regex.Matches(screen, "team\\d+: (.*)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void TournamentInProgressIsDiscardedOrContinuedAfterARelaunch()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			string first;
			// Tournament3 is left in progress after one loss; first keeps the pre-match screen
			// that follows.
			using (Player.Session session = Started(player, "Tournament3", 3))
			{
				first = LoseAMatch(session);
			}
			// Choosing another tournament brings up the popup about the one in progress;
			// continueClicked there returns to Tournament3 instead of starting Tournament1.
			var screens = Player.Screens(MenuTests.Menu(player, "call MenuScreenScript.tournamentSelected Tournament1",
				"call MenuScreenScript.checkIfNewOrContinueGame", "show", "call MenuScreenScript.continueClicked", "show"));

			Assert.Contains("progressText: Champions Cup Tournament in progress. \nWould you like to discard it?", screens[0]);
			Assert.Contains("PreMatchSelectionScreen", screens[1]);
			Assert.DoesNotContain("progressPopup", screens[1]);
			// The continued screen must repeat the teams, the opponent, and the first row's points
			// and matches played, which now count one match.
			Assert.Equal(Teams(first), Teams(screens[1]));
			foreach (string line in new[] { "Tournament3OpponentTeamText", "points1", "played1" })
			{
				Assert.Equal(Regex.Match(first, line + ": .*").Value, Regex.Match(screens[1], line + ": .*").Value);
			}
			Assert.Contains("played1: 1", screens[1]);

			// newGameClicked discards the tournament: team selection opens and the saved
			// tournament becomes None.
			screens = Player.Screens(MenuTests.Menu(player, "call MenuScreenScript.tournamentSelected Tournament1",
				"call MenuScreenScript.checkIfNewOrContinueGame", "call MenuScreenScript.newGameClicked", "wait 1", "show"));
			Assert.Contains("PlayerSelectionScreen", screens[0]);
			Assert.Contains("Team14: Afghanistan", screens[0]);
			Assert.Equal("None", player.String("Tournament in Progress"));
		}

		[Fact]
		public void LostMatchesUpdateThePointsTablesAndKnockOutTheLastTeams()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			using (Player.Session session = Started(player, "Tournament2", 0))
			{
				LoseAMatch(session);
				// After the second loss the Tournament2 table still lists 8 different teams.
				Assert.Equal(8, Teams(LoseAMatch(session)).Distinct().Count());
			}
			Assert.Equal(2, player.Int("Player Points"));
			Assert.Equal(2, player.Int("matchesPlayed"));

			player = new Player().Saved("{}", MenuTests.India);
			// In Tournament1 three losses leave the player in and the fourth puts them out, with
			// no play button, ending in round 2 with 4 points.
			using (Player.Session session = Started(player, "Tournament1", 0, "call TournamentScript.continueClicked"))
			{
				for (int i = 0; i < 3; i++)
				{
					Assert.DoesNotContain("loseScreenPanel", LoseAMatch(session));
				}
				string screen = LoseAMatch(session);
				Assert.Contains("loseScreenPanel: You are out of the tournament", screen);
				Assert.DoesNotContain("matchPlayBtn", screen);
			}
			Assert.Equal(4, player.Int("Player Points"));
			Assert.Equal(2, player.Int("currentRound"));
		}

		[Fact]
		public void APremierKnockoutLossSendsItBackToItsFirstMatch()
		{
			// The saved state puts Delhi Fighters in the second qualifier of Tournament4 with 9
			// points, against seven opponents on 3 each.
			Player player = new Player().Saved("{\"currentRound\":2,\"matchesPlayed\":1,\"Player Points\":9}", "{\"CountrySelected\":\"India\"," +
				"\"Tournament in Progress\":\"Tournament4\",\"PlayerTeam\":\"Delhi Fighters\",\"Current Tournament Teams\":\"[\\\"Punjab Lions\\\",\\\"Chennai Strikers\\\"," +
				"\\\"Kolkata Wildcats\\\",\\\"Mumbai Champions\\\",\\\"Rajasthan Warriors\\\",\\\"Bangalore Blasters\\\",\\\"Hyderabad Heroes\\\"]\"," +
				"\"Opponent Teams Points\":\"[3,3,3,3,3,3,3]\"}");
			string screen;
			using (Player.Session session = player.Start())
			{
				Assert.Contains("MatchText: QUALIFIER 2", session.Show("call IntroScript.StartGame", "wait 1", "call MenuScreenScript.tournamentSelected Tournament4",
					"call MenuScreenScript.continueClicked"));
				screen = LoseAMatch(session);
			}
			// A loss there sends the player back to qualifier 1 against Chennai Strikers, with
			// round and matches played back at 1 and the first opponent's points now starting at
			// 6.
			Assert.Contains("premierLoseText: Knocked out!", screen);
			Assert.Contains("MatchText: QUALIFIER 1", screen);
			Assert.Contains("Tournament4OpponentTeamText: Chennai Strikers", screen);
			Assert.Equal(1, player.Int("currentRound"));
			Assert.Equal(1, player.Int("matchesPlayed"));
			Assert.StartsWith("[6,", player.String("Opponent Teams Points"));
		}

		/// Launches, chooses the tournament and the team (Start), then runs the further commands, in a launch played a step at a time.
		internal static Player.Session Started(Player player, string tournament, int team, params string[] more)
		{
			// The caller owns the session and must dispose it; the screens of these commands are
			// not returned.
			Player.Session session = player.Start();
			session.Show(new[] { "call IntroScript.StartGame", "wait 1" }.Concat(Start(tournament, team)).Concat(more).ToArray());
			return session;
		}

		/// Launches, and continues the tournament in progress from the tournaments' card.
		static Player.Session Continue(Player player, string tournament)
		{
			Player.Session session = player.Start();
			// No team is chosen: the saved tournament, team and table are picked up as stored.
			session.Show("call IntroScript.StartGame", "wait 1", "call MenuScreenScript.tournamentSelected " + tournament,
				"call MenuScreenScript.checkIfNewOrContinueGame", "call MenuScreenScript.continueClicked");
			return session;
		}

		[Fact]
		public void AResultAfterARelaunchIsCreditedToTheOpponentJustPlayed()
		{
			Player player = new Player().Saved("{}", MenuTests.India);
			using (Player.Session session = Started(player, "Tournament1", 0, "call TournamentScript.continueClicked"))
			{
				LoseAMatch(session);
			}
			string screen;
			using (Player.Session session = Continue(player, "Tournament1"))
			{
				screen = LoseAMatch(session);
			}

			// two losses, each opponent's win (3) and their own match (3 and 1)
			Assert.Equal(new[] { "2", "4", "6" }, Regex.Matches(screen, "points\\d: (\\d+)\n").Select(m => m.Groups[1].Value).OrderBy(p => p));
		}

		[Fact]
		public void ThePowerCupsSecondQualifierRoundIsKeptAcrossARelaunch()
		{
			// Tournament2 after six matches of round 1, the player on 18 points and seven
			// opponents on 9.
			Player player = new Player().Saved("{\"currentRound\":1,\"matchesPlayed\":6,\"currentTeam\":6,\"Player Points\":18}", "{\"CountrySelected\":\"India\"," +
				"\"Tournament in Progress\":\"Tournament2\",\"PlayerTeam\":\"India\",\"Current Tournament Teams\":\"[\\\"Australia\\\",\\\"New Zealand\\\"," +
				"\\\"South Africa\\\",\\\"Pakistan\\\",\\\"Sri Lanka\\\",\\\"England\\\",\\\"West Indies\\\"]\",\"Opponent Teams Points\":\"[9,9,9,9,9,9,9,0]\"}");
			using (Player.Session session = Continue(player, "Tournament2"))
			{
				// A loss keeps the player in qualifier round 2, and a later launch continues that
				// round against Australia.
				Assert.Contains("MatchText: QUALIFIER ROUND 2", LoseAMatch(session));
			}
			using (Player.Session session = Continue(player, "Tournament2"))
			{
				string screen = session.Show("wait 0.2");
				Assert.Contains("MatchText: QUALIFIER ROUND 2", screen);
				Assert.Contains("Tournament2OpponentTeamText: Australia", screen);
			}
		}

		[Fact]
		public void ATournamentThePlayerIsOutOfLeadsBackToTheTournamentsAndIsNotPlayedOn()
		{
			// Tournament1 one match before its league ends, India on 3 points against 7 and 5;
			// each half of the test saves it into a fresh Player.
			const string lastLeagueMatch = "{\"CountrySelected\":\"India\",\"Tournament in Progress\":\"Tournament1\",\"PlayerTeam\":\"India\"," +
				"\"Current Tournament Teams\":\"[\\\"Sri Lanka\\\",\\\"Scotland\\\"]\",\"Tournament Matches\":\"[\\\"Sri Lanka\\\",\\\"Scotland\\\"," +
				"\\\"Sri Lanka\\\",\\\"Scotland\\\"]\",\"Opponent Teams Points\":\"[7,5,0]\"}";
			Player player = new Player().Saved("{\"matchesPlayed\":3,\"currentTeam\":1,\"Player Points\":3}", lastLeagueMatch);
			using (Player.Session session = Continue(player, "Tournament1"))
			{
				// A loss here offers the way back, and resetTourney leaves the saved tournament as
				// None.
				Assert.Contains("resetTourney: BACK TO TOURNAMENTS", LoseAMatch(session));
				Assert.Contains("ModeSelectionScreen", session.Show("call MenuScreenScript.resetTourney"));
			}
			Assert.Equal("None", player.String("Tournament in Progress"));

			player = new Player().Saved("{\"matchesPlayed\":3,\"currentTeam\":1,\"Player Points\":3}", lastLeagueMatch);
			using (Player.Session session = Continue(player, "Tournament1"))
			{
				// Without the reset, the next launch goes to mode selection instead of playing on.
				Assert.Contains("loseScreenPanel: You are out of the tournament", LoseAMatch(session));
			}
			using (Player.Session session = Continue(player, "Tournament1"))
			{
				string screen = session.Show();
				Assert.Contains("ModeSelectionScreen", screen);
				Assert.DoesNotContain("PreMatchSelectionScreen", screen);
			}
		}

		[Fact]
		public void ASemiFinalIsCaptionedSoAfterARelaunch()
		{
			// Round 2 with a saved list of second-round opponents and all points at 0 must be
			// captioned as a semi final once continued.
			Player player = new Player().Saved("{\"currentRound\":2,\"Player Points\":0}", "{\"CountrySelected\":\"India\"," +
				"\"Tournament in Progress\":\"Tournament2\",\"PlayerTeam\":\"India\",\"Tournament2 2nd Round Opponents\":\"[\\\"Pakistan\\\",\\\"England\\\",\\\"Sri Lanka\\\"]\"," +
				"\"Opponent Teams Round 2 Points\":\"[0,0,0,0]\"}");
			string screen = Player.Screens(MenuTests.Menu(player, "call MenuScreenScript.tournamentSelected Tournament2",
				"call MenuScreenScript.continueClicked", "wait 0.2", "show"))[0];

			Assert.Contains("MatchText: SEMI FINAL", screen);
			Assert.Contains("Tournament2OpponentTeamText: Pakistan", screen);
			// The table lists the four teams in this order, alphabetical while all points are
			// equal.
			Assert.Equal(new[] { "England", "India", "Pakistan", "Sri Lanka" }, Teams(screen));
		}

		/// <summary>
		/// The lose screen line that marks the player as out, shared by the two tests below.
		/// </summary>
		const string Out = "loseScreenPanel: You are out of the tournament";

		[Fact]
		public void QualificationCountsTheLastMatchOfTheRound()
		{
			// Tri-Series: the opponents' own last match puts England level with India, and ahead by name
			Assert.Contains(Out, Next("Tournament1", "India", "{\"matchesPlayed\":3,\"currentTeam\":1,\"Player Points\":5}", false,
				"Current Tournament Teams", "[\"England\",\"Scotland\"]", "Tournament Matches", "[\"England\",\"Scotland\",\"England\",\"Scotland\"]",
				"Opponent Teams Points", "[5,6,0]"));
			// Power Cup, second qualifier round, and Champions Cup, group stage: the last results pass India
			Assert.Contains(Out, Next("Tournament2", "India", "{\"matchesPlayed\":6,\"currentTeam\":6,\"Player Points\":10,\"Tournament2 Next Qualifier\":1}", false,
				"Current Tournament Teams", "[\"Australia\",\"New Zealand\",\"South Africa\",\"Pakistan\",\"Sri Lanka\",\"England\",\"West Indies\"]",
				"Opponent Teams Points", "[9,9,9,9,9,9,9,0]"));
			Assert.Contains(Out, Next("Tournament3", "India", "{\"matchesPlayed\":5,\"currentTeam\":5,\"Player Points\":7}", false,
				"Current Tournament Teams", "[\"Pakistan\",\"Sri Lanka\",\"Ireland\",\"U.A.E\",\"Scotland\",\"England\"]", "Opponent A Teams Points", "[6,6,6,6,6,6,0]",
				"Group B Teams", "[\"Australia\",\"New Zealand\",\"South Africa\",\"West Indies\",\"Bangladesh\",\"Zimbabwe\",\"Afghanistan\"]",
				"Opponent B Teams Points", "[0,0,0,0,0,0,0]"));
			// Premier Knockout: the second qualifier's last match, won, lifts the player into the top four
			Assert.Contains("MatchText: SEMI FINAL", Next("Tournament4", "Delhi Fighters", "{\"currentRound\":2,\"matchesPlayed\":1,\"currentTeam\":1,\"Player Points\":6}", true,
				"Current Tournament Teams", "[\"Punjab Lions\",\"Chennai Strikers\",\"Kolkata Wildcats\",\"Mumbai Champions\",\"Rajasthan Warriors\",\"Bangalore Blasters\",\"Hyderabad Heroes\"]",
				"Opponent Teams Points", "[7,0,7,7,7,0,0,0]", "Opponent Teams Round 2 Points", "[0,0,0,0]"));
		}

		[Fact]
		public void TheRoundsAfterTheLeagueGoOnFromTheirOwnResults()
		{
			// Power Cup semi final: lost, the player is out though first by name at its start; won, the final's table holds the finalists
			string[] semi = { "Tournament2 2nd Round Opponents", "[\"Pakistan\",\"England\",\"Sri Lanka\"]", "Opponent Teams Round 2 Points", "[0,0,0,0]" };
			// Each Next call saves into its own fresh Player, so the lost and the won runs start
			// from the same state.
			Assert.Contains(Out, Next("Tournament2", "India", "{\"currentRound\":2}", false, semi));
			string screen = Next("Tournament2", "India", "{\"currentRound\":2}", true, semi);
			Assert.Contains("MatchText: FINALS", screen);
			// The final's table must hold just India and the opponent named on the screen,
			// compared in sorted order.
			Assert.Equal(new[] { "India", Regex.Match(screen, "Tournament2OpponentTeamText: (.*)").Groups[1].Value }.OrderBy(t => t), Teams(screen).OrderBy(t => t));
			// Champions Cup: in the top four after an early Super Six match, fifth after the last
			Assert.Contains(Out, Next("Tournament3", "India", "{\"currentRound\":2,\"matchesPlayed\":4,\"currentTeam\":4,\"Player Points\":2,\"isSemiQualified\":1}", false,
				"Tournament3 2nd Round Opponents", "[\"Pakistan\",\"Sri Lanka\",\"Australia\",\"New Zealand\",\"South Africa\"]", "Opponent Teams Round 2 Points", "[5,5,5,5,0,0]"));
			// Premier Knockout: the semi final won, the final is against a team of the other semi final
			screen = Next("Tournament4", "Chennai Strikers", "{\"currentRound\":3,\"isSemiQualified\":1}", true,
				"Tournament4 2nd Round Opponents", "[\"Bangalore Blasters\",\"Delhi Fighters\",\"Kolkata Wildcats\"]", "Opponent Teams Round 2 Points", "[0,0,0,0]",
				"Tournament4 SemiFinal Opponent", "Bangalore Blasters", "Tournament4 SemiFinal 2 Opponent", "Delhi Fighters", "Tournament4 SemiFinal 3 Opponent", "Kolkata Wildcats");
			// Bangalore Blasters, the player's semi final opponent, may not appear as FinalTeam2.
			Assert.Contains("MatchText: FINAL MATCH", screen);
			Assert.Matches("FinalTeam2: (Delhi Fighters|Kolkata Wildcats)\n", screen);
		}
	}
}

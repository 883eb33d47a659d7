// The scenes, built as GameObjects named as the code finds them; the host fills the remaining scene fields
// (Host.FillFields). Arrays, strings and numbers that a scene sets are set here.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

/// <summary>
/// Each scene is built in code, and every helper goes through Object, so an object begins as an
/// active root. Child then parents it and sets whether it is active. The game scripts find these
/// objects with GameObject.Find and by field, so the names given here are the names they look up.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Main calls Register before Host.Launch("IntroScene"), so every builder is known by name
	/// before the first scene is loaded. Each later scene change is resolved through this same
	/// table.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene("IntroScene", Intro);
		Host.RegisterScene("MenuScene", Menu);
		Host.RegisterScene("ShopScene", Shop);
		Host.RegisterScene("InGameScene", InGame);
		// The tutorial scene is one root holding the Tutorial component, with a single active text
		// child under it.
		Host.RegisterScene("TutorialScene", () => Label(Object("Tutorial", typeof(Tutorial)), "tutorialText", "HOW TO PLAY: tap a shot as the ball reaches the batsman"));
		// Blank registers a builder that creates nothing, so loading it leaves only what the host
		// itself provides.
		Host.RegisterScene("Blank", () => { });
	}

	/// A root object with the given components.
	public static GameObject Object(string name, params Type[] components)
	{
		// The name given here is what GameObject.Find matches. MatchArt, for example, finds
		// "BowlerScript", "bat" and "stumps" by exactly these names.
		GameObject g = new GameObject(name);
		// Components are added in the order given. With no types the object is a bare container,
		// used for panels and screens.
		foreach (Type t in components)
		{
			g.AddComponent(t);
		}
		return g;
	}

	/// <summary>
	/// Each of the eight roots carries one script (SoundMan also carries its AudioSource). No
	/// fields are set here.
	/// </summary>
	static void Intro()
	{
		Object("SoundMan", typeof(SoundManager), typeof(AudioSource));
		Object("AdMaker", typeof(AdMaker));
		Object("SendEmailData", typeof(SendEmailData));
		Object("StoreHelper", typeof(StoreHelper));
		Object("UpdateScript", typeof(UpdateScript));
		Object("GooglePlusScript", typeof(GooglePlusScript));
		Object("PrizesSignIn", typeof(PrizesSignIn));
		Object("IntroScript", typeof(IntroScript));
	}

	/// A child object with the given components.
	public static GameObject Child(GameObject parent, string name, bool active, params Type[] components)
	{
		// Components are added while the object is still an active root. Only then is it parented
		// and switched on or off, so an inactive child already has all its components when it is
		// hidden.
		GameObject g = Object(name, components);
		// The parent link is what Program.Screen walks. A hidden parent therefore hides its whole
		// subtree from "show", whatever the children's own state.
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The menu scene is five main screens plus the scripts that switch between them. Most panels
	/// are built active inside a parent that starts hidden.
	/// </summary>
	static void Menu()
	{
		GameObject permission = Object("PermissionPopupScreen");
		GameObject modeSelection = Object("ModeSelectionScreen", typeof(CoinScript));
		GameObject teams = Object("PlayerSelectionScreen");
		GameObject preMatch = Object("PreMatchSelectionScreen", typeof(Tips));
		GameObject bookie = Object("BookieScreen");
		// This local array holds only the first five screens. Later Concat calls lengthen
		// visibility.screens, but the loop at the end of Menu hides only these five.
		GameObject[] screens = { permission, modeSelection, teams, preMatch, bookie };

		// MenuScreenScript and MenuVisibilityScript share one object, so a "call" to either class
		// finds the same GameObject.
		GameObject menu = Object("MenuScreenScript", typeof(MenuScreenScript), typeof(MenuVisibilityScript));
		MenuVisibilityScript visibility = menu.GetComponent<MenuVisibilityScript>();
		visibility.screens = screens;
		MenuScreenScript menuScreen = menu.GetComponent<MenuScreenScript>();
		// The popup is a hidden child of the mode selection screen. Its text child is active, so
		// the text appears as soon as the popup is shown.
		menuScreen.progressPopup = Child(modeSelection, "progressPopup", false);
		menuScreen.progressText = Child(menuScreen.progressPopup, "progressText", true, typeof(Text)).GetComponent<Text>();

		Object("CareerScript", typeof(CareerScript));
		// Children keeps the order of the names, so trophies[0] is Trophy1Locked, trophies[3] is
		// Trophy1Won and trophies[7] is Trophy4Won. All eight start hidden under the Trophies
		// root.
		Object("TrophyScript", typeof(TrophyScript)).GetComponent<TrophyScript>().trophies = Children(Object("Trophies"),
			"Trophy1Locked", "Trophy2Locked", "Trophy3Locked", "Trophy1Won", "Trophy2Won", "Trophy3Won", "Trophy4Locked", "Trophy4Won");

		GameObject settings = Object("SettingsScript", typeof(SettingsScript), typeof(ClearPlayerPrefs));
		// countryTicks[0] is IndiaTick and countryTicks[1] is PakistanTick. Both start hidden.
		settings.GetComponent<SettingsScript>().countryTicks = Children(settings, "IndiaTick", "PakistanTick");
		settings.GetComponent<SettingsScript>().rateUrl = "market://details?id=com.ralnovan.indvspak";

		// Two coin labels exist: CoinsTopText on the TopBar root, which has its own CoinScript,
		// and MenuSceneCoinText on the mode selection screen, whose root also carries a
		// CoinScript.
		Child(Object("TopBar", typeof(CoinScript)), "CoinsTopText", true, typeof(Text));
		Child(modeSelection, "MenuSceneCoinText", true, typeof(Text));

		// The tournament cards are on the mode selection screen; a chosen tournament's teams are on PlayerSelectionScreen
		TournamentUnlockScript unlock = Child(modeSelection, "TournamentUnlockScript", true, typeof(TournamentUnlockScript)).GetComponent<TournamentUnlockScript>();
		Label(modeSelection, "triSeries_text", "TRI-SERIES");
		// The three lock labels start shown and the three buttons are made by Button, which sets
		// them non-interactable. Tournaments 2 to 4 therefore look locked until
		// TournamentUnlockScript changes them.
		unlock.tournament2_Locked = Label(modeSelection, "tournament2_Locked", "LOCKED").gameObject;
		unlock.tournament3_Locked = Label(modeSelection, "tournament3_Locked", "LOCKED").gameObject;
		unlock.tournament4_Locked = Label(modeSelection, "tournament4_Locked", "LOCKED").gameObject;
		unlock.tournament2_Btn = Button(modeSelection, "tournament2_Btn");
		unlock.tournament3_Btn = Button(modeSelection, "tournament3_Btn");
		unlock.tournament4_Btn = Button(modeSelection, "tournament4_Btn");
		unlock.powercup_text = Label(modeSelection, "powercup_text", "POWER CUP");
		unlock.championsCup_text = Label(modeSelection, "championsCup_text", "CHAMPIONS CUP");
		unlock.premierKnockout_text = Label(modeSelection, "premierKnockout_text", "PREMIER KNOCKOUT");
		// The popup starts hidden with yesBtn and NoBtn shown and OkBtn hidden, so it opens as a
		// yes/no question.
		unlock.unlockPopup = Child(modeSelection, "unlockPopup", false);
		unlock.displayText = Label(unlock.unlockPopup, "displayText", "Unlock this tournament with coins?");
		unlock.yesBtn = Child(unlock.unlockPopup, "yesBtn", true);
		unlock.NoBtn = Child(unlock.unlockPopup, "NoBtn", true);
		unlock.OkBtn = Child(unlock.unlockPopup, "OkBtn", false);

		// Each tip begins with a space. Tips reads them from this array on the pre-match screen.
		preMatch.GetComponent<Tips>().tips = new[] {
			" Tap a shot as the ball reaches the batsman.",
			" A power shot sends the ball further.",
			" Win tournaments to unlock the next ones."
		};

		// Tournaments assigns visibility.tournamentScript, which the BackButton below reads. It
		// must therefore run before that assignment.
		Tournaments(visibility, teams, preMatch, bookie);

		// The win and lose panels are built under WinLoseScreen and hidden once their children
		// exist. The root itself is hidden at the end of this block.
		GameObject result = Object("WinLoseScreen");
		visibility.WinScreen_tournament = Label(result, "WinScreen_tournament", "YOU WON THE MATCH").gameObject;
		// The earned-coins text is a child of the win panel and carries CoinEarnScript on the same
		// object.
		Child(visibility.WinScreen_tournament, "coinsEarned", true, typeof(Text), typeof(CoinEarnScript));
		// The trophy banner sits inside the win panel and is hidden separately, so a win shows it
		// only when the game turns it on.
		visibility.trophyPanel = Label(visibility.WinScreen_tournament, "trophyPanel", "TOURNAMENT WON: THE TROPHY IS YOURS").gameObject;
		visibility.trophyPanel.SetActive(false);
		visibility.LoseScreen_tournament = Label(result, "LoseScreen_tournament", "YOU LOST THE MATCH").gameObject;
		visibility.WinScreen_tournament.SetActive(false);
		visibility.LoseScreen_tournament.SetActive(false);
		// power_shot_price gets price1 to price5 at indices 0 to 4, under a hidden "prices"
		// holder.
		result.AddComponent<StoreScript>().power_shot_price = Row<Text>(Child(result, "prices", false), "price", 5);
		result.SetActive(false);

		Object("Challange_data_load", typeof(Challange_data_load));
		// TransitionEffect is created inline and handed over so IndiaPakistan can place the match
		// details fields on it. The returned component supplies the challenge result screen for
		// the back button.
		Challenge_win_lose_screen challengeResult = IndiaPakistan(visibility, Object("TransitionEffect", typeof(TransitionEffect)).GetComponent<TransitionEffect>());
		Object("SendEmailData", typeof(SendEmailData));

		PrizesYoyo yoyo = Object("PrizesYoyo", typeof(RawImage), typeof(PrizesYoyo)).GetComponent<PrizesYoyo>();
		// yoyoMain is a hidden child carrying an Animation.
		yoyo.yoyoMain = Child(yoyo.gameObject, "yoyoMain", false, typeof(Animation));

		GameObject superScorer = Object("SuperScorerScreen");
		// The selection script is its own root. Its three text fields are placed on
		// SuperScorerScreen, and its final screen is placed under WinLoseScreen.
		SuperScorer_team_selection selection = Object("SuperScorer_team_selection", typeof(SuperScorer_team_selection)).GetComponent<SuperScorer_team_selection>();
		Place(selection, superScorer, true, "oversText", "countryText", "bowlerText");
		Label(superScorer, "playButton", "PLAY");
		// SuperOverScreen is a hidden child of the hidden result root, so it shows only when both
		// are active.
		selection.finalScreen = Child(result, "SuperOverScreen", false);
		Place(selection, selection.finalScreen, true, "finalRunsText", "finalPointsText", "highScoreText");
		GameObject impresSelector = Object("ImpresSelector");
		Label(impresSelector, "matches", "INDIA-PAKISTAN MATCHES");
		Label(impresSelector, "challenges", "CHALLENGES");
		// Counting the four screens IndiaPakistan added, visibility.screens now holds 5 + 4 + 3 =
		// 12 objects.
		visibility.screens = visibility.screens.Concat(new[] { result, superScorer, impresSelector }).ToArray();

		// BackButton receives the same panel objects that the menu and tournament scripts toggle,
		// so it acts on whatever state they leave.
		BackButton back = Object("BackButton", typeof(BackButton)).GetComponent<BackButton>();
		back.WinScreen_tournament = visibility.WinScreen_tournament;
		back.LoseScreen_tournament = visibility.LoseScreen_tournament;
		back.SuperOverScreen = selection.finalScreen;
		back.ChallengeOverScreen = challengeResult.new_challenge_win_lose_screen;
		back._tour = visibility.tournamentScript;
		// Only the five local screens are hidden here. Screens added later through Concat keep the
		// state they were built with.
		foreach (GameObject screen in screens)
		{
			screen.SetActive(false);
		}
	}

	/// <summary>
	/// There are fourteen countries in this order. Tournament1 and Tournament3 use all of them, and
	/// Tournament2 uses the first eight, India through West Indies. The same order sets each
	/// tournament's "_Flags" sprites and the jersey colour array sizes in InGame.
	/// </summary>
	static readonly string[] countries = { "India", "Australia", "New Zealand", "South Africa", "Pakistan", "Sri Lanka", "England",
		"West Indies", "Bangladesh", "Zimbabwe", "Ireland", "U.A.E", "Scotland", "Afghanistan" };
	/// <summary>
	/// The eight franchises name the Tournament4 grid and the teamFlag sprites, and they size the
	/// second set of colour arrays in InGame.
	/// </summary>
	static readonly string[] franchises = { "Bangalore Blasters", "Delhi Fighters", "Chennai Strikers", "Kolkata Wildcats",
		"Mumbai Champions", "Rajasthan Warriors", "Punjab Lions", "Hyderabad Heroes" };

	/// The four tournaments on one object; each has its team grid on PlayerSelectionScreen and its pre-match panel on
	/// PreMatchSelectionScreen (children named after the tournament, which MenuVisibilityScript shows for the current one).
	static void Tournaments(MenuVisibilityScript visibility, GameObject teams, GameObject preMatch, GameObject bookie)
	{
		Object("PlayerSelectionScript", typeof(PlayerSelectionScript));
		Object("ScoreGeneratorScript", typeof(ScoreGeneratorScript));
		SetImageScript images = Object("SetImageScript", typeof(SetImageScript)).GetComponent<SetImageScript>();
		// The bookie screen gets player1 to player14 Image children, which SetImageScript fills.
		images.images = Row<Image>(bookie, "player", 14);
		// All five tournament components sit on one object. The loop below reaches every one that
		// is a TournamentScript, the base class included, because GetComponents returns subclasses
		// too.
		GameObject tour = Object("TournamentScript", typeof(TournamentScript), typeof(Tournament1Script), typeof(Tournament2Script),
			typeof(Tournament3Script), typeof(Tournament4Script1), typeof(OpponentResultsScript));
		visibility.tournamentScript = tour.GetComponent<TournamentScript>();

		visibility.matchPlayBtn = Label(preMatch, "matchPlayBtn", "PLAY").gameObject;
		// The same target Text, which also carries OpponentTextScript, becomes every tournament's
		// opponentscoreText.
		Text target = Child(preMatch, "targetText", true, typeof(Text), typeof(OpponentTextScript)).GetComponent<Text>();
		visibility.teamSelectionContinueButton = Label(teams, "teamSelectionContinueButton", "CONTINUE").gameObject;
		visibility.RandomOpponentButton = Label(teams, "RandomOpponentButton", "RANDOM OPPONENTS").gameObject;
		visibility.teamSelectionContinueButton.SetActive(false);
		visibility.RandomOpponentButton.SetActive(false);
		// One flag image on the bookie screen is shared by every tournament through the
		// "managePanelFlagImage" field.
		Image flag = Child(bookie, "managePanelFlagImage", true, typeof(Image)).GetComponent<Image>();
		TrainerPopUpScript trainer = Child(bookie, "TrainerPopUpScript", true, typeof(TrainerPopUpScript)).GetComponent<TrainerPopUpScript>();
		trainer.popUp = Child(trainer.gameObject, "popUp", false);
		// The four popup members are created under the hidden popUp and are typed by their fields,
		// as Place decides.
		Place(trainer, trainer.popUp, true, "displayText", "yesBtn", "noBtn", "okayBtn");

		foreach (TournamentScript t in tour.GetComponents<TournamentScript>())
		{
			t.opponentscoreText = target;
			// These flag sprites are in alphabetical order, not the order of the countries array.
			// Each tournament gets its own array of blank sprites named after the country.
			t.flags = Array.ConvertAll(new[] { "Afghanistan", "Australia", "Bangladesh", "England", "India", "Ireland", "New Zealand",
				"Pakistan", "South Africa", "Scotland", "Sri Lanka", "U.A.E", "West Indies", "Zimbabwe" }, BlankSprite);
			t.teamFlag = Array.ConvertAll(franchises, BlankSprite);
			// Set writes "_Flags" only where the class has that field. Tournament2Script gets
			// eight country sprites and the rest get fourteen.
			Set(t, "_Flags", Array.ConvertAll(t is Tournament2Script ? countries.Take(8).ToArray() : countries, BlankSprite));
			Set(t, "playBtnObject", visibility.matchPlayBtn);
			Set(t, "managePanelFlagImage", flag);
		}

		Tournament1Script t1 = tour.GetComponent<Tournament1Script>();
		// TeamGrid returns the hidden Tournament1 grid, and the selection labels below are put
		// inside it.
		GameObject grid = TeamGrid(t1, teams, "Tournament1", countries);
		t1.playerSelectionLabel = Label(grid, "playerSelectionLabel", "Select your team").gameObject;
		t1.opponentSelectionLabel = Label(grid, "opponentSelectionLabel", "Select 2 opponents").gameObject;
		t1.opponentSelectionLabel.SetActive(false);
		// The reselect popup stays active within its grid, so it is visible whenever that grid is
		// shown.
		t1.reselectPopup = Label(grid, "reselectPopup", "2 opponents are already selected. Reselect?").gameObject;
		PreMatchPanel(t1, preMatch, "Tournament1", "LEAGUE MATCH");
		// mainObjectPanel is assigned by the Place call inside PreMatchPanel, so PreMatchPanel
		// must run first or Child would have no parent to attach to.
		Place(t1, t1.mainObjectPanel, true, "Tournament1PlayerText", "playerTeamImage", "Tournament1OpponentTeamText", "OpponentTeamImage");
		// The player text and the player team text are one object, so a write through either field
		// shows in the same label.
		t1.Tournament1PlayerTeamText = t1.Tournament1PlayerText;
		// Each team Text's parent is its row object, so Panel_blue[0] is "row1". Panel_green is
		// built the same way from the "playerRow" table.
		PointsTable(t1.mainObjectPanel, "row", 3, out t1.Tournament1PointsTeamsObjects, out t1.Tournament1PointsPlayedObjects, out t1.Tournament1PointsPointsObjects);
		t1.Panel_blue = Enumerable.Range(0, 3).Select(i => t1.Tournament1PointsTeamsObjects[i].transform.parent.gameObject).ToArray();
		PointsTable(t1.mainObjectPanel, "playerRow", 3, out t1.Tournament1PointsTeamsObjects_blue, out t1.Tournament1PointsPlayedObjects_blue, out t1.Tournament1PointsPointsObjects_blue);
		t1.Panel_green = Enumerable.Range(0, 3).Select(i => t1.Tournament1PointsTeamsObjects_blue[i].transform.parent.gameObject).ToArray();

		Tournament2Script t2 = tour.GetComponent<Tournament2Script>();
		t2.Team_selection_continue = Label(TeamGrid(t2, teams, "Tournament2", countries.Take(8).ToArray()), "Team_selection_continue", "CONTINUE").gameObject;
		t2.Team_selection_continue.SetActive(false);
		PreMatchPanel(t2, preMatch, "Tournament2", "QUALIFIER ROUND 1");
		Place(t2, t2.mainObjectPanel, true, "Tournament2PlayerText", "playerTeamImage", "Tournament2OpponentTeamText", "OpponentTeamImage");
		t2.Tournament2PlayerTeamText = t2.Tournament2PlayerText;
		// Round one's pointsTally1 starts shown and round two's pointsTally2 starts hidden. Their
		// tables have eight and four rows.
		Place(t2, t2.mainObjectPanel, true, "pointsTally1");
		Place(t2, t2.mainObjectPanel, false, "pointsTally2");
		PointsTable(t2.pointsTally1, "row", 8, out t2.Tournament2PointsTeamsObjects, out t2.Tournament2PointsPlayedObjects, out t2.Tournament2PointsPointsObjects);
		PointsTable(t2.pointsTally2, "row", 4, out t2.Tournament2Round2PointsTeamsObjects, out t2.Tournament2Round2PointsPlayedObjects, out t2.Tournament2Round2PointsPointsObjects);

		Tournament3Script t3 = tour.GetComponent<Tournament3Script>();
		t3.Team_selection_continue = Label(TeamGrid(t3, teams, "Tournament3", countries), "Team_selection_continue", "CONTINUE").gameObject;
		t3.Team_selection_continue.SetActive(false);
		// The returned panel is kept because the semi-final and final panels go on it, not on
		// mainObjectPanel.
		GameObject panel = PreMatchPanel(t3, preMatch, "Tournament3", "GROUP STAGE");
		Place(t3, t3.mainObjectPanel, true, "Tournament3PlayerText", "flagImage", "playerTeamImage", "Tournament3OpponentTeamText", "OpponentTeamImage", "pointsTally1");
		t3.Tournament3PlayerTeamText = t3.Tournament3PlayerText;
		t3.Group_A_text = Label(t3.mainObjectPanel, "Group_A_text", "GROUP A").gameObject;
		t3.Group_B_text = Label(t3.mainObjectPanel, "Group_B_text", "GROUP B").gameObject;
		Place(t3, t3.mainObjectPanel, false, "pointsTally2", "Group_A_arrow", "Group_B_arrow");
		// The first table has one row for each of the fourteen countries, and the second has six
		// rows.
		PointsTable(t3.pointsTally1, "row", 14, out t3.Tournament3PointsTeamsObjects, out t3.Tournament3PointsPlayedObjects, out t3.Tournament3PointsPointsObjects);
		PointsTable(t3.pointsTally2, "row", 6, out t3.Tournament3Round2PointsTeamsObjects, out t3.Tournament3Round2PointsPlayedObjects, out t3.Tournament3Round2PointsPointsObjects);
		// semisFinalsPanel hangs off the pre-match panel, hidden, beside mainObjectPanel rather
		// than inside it.
		Place(t3, panel, false, "semisFinalsPanel");
		Place(t3, t3.semisFinalsPanel, true, "Target_score", "Semifinal_our_team_name", "playerTeamImage_semi_final", "semifinal_opponent_team_name", "OppoenentTeamImage_semi_final");
		Place(t3, t3.semisFinalsPanel, false, "semisPanel", "finalsPanel");
		Place(t3, t3.semisPanel, true, "SemisTeam1", "SemisTeam2", "SemisTeam3", "SemisTeam4");
		Place(t3, t3.finalsPanel, true, "FinalTeam1", "FinalTeam2");
		// The semi-final and final fields hold the very object placed as Semifinal_our_team_name.
		// The next line does the same for the opponent.
		t3.semi_image_ourteam = t3.final_image_ourteam = t3.Semifinal_our_team_name;
		t3.semi_image_opponentTeam = t3.final_image_opponentteam = t3.semifinal_opponent_team_name;

		Tournament4Script1 t4 = tour.GetComponent<Tournament4Script1>();
		t4.Team_selection_continue = Label(TeamGrid(t4, teams, "Tournament4", franchises), "Team_selection_continue", "CONTINUE").gameObject;
		t4.Team_selection_continue.SetActive(false);
		panel = PreMatchPanel(t4, preMatch, "Tournament4", "QUALIFIER 1");
		Place(t4, t4.mainObjectPanel, true, "Tournament4PlayerText", "Tournament4OpponentTeamText", "pointsTally1");
		t4.Tournament4PlayerTeamText = t4.Tournament4PlayerText;
		PointsTable(t4.pointsTally1, "row", 8, out t4.Tournament4PointsTeamsObjects, out t4.Tournament4PointsPlayedObjects, out t4.Tournament4PointsPointsObjects);
		// Tournament4's second-round rows go straight on its pre-match panel, prefixed
		// "secondRoundRow", not inside a tally object.
		PointsTable(panel, "secondRoundRow", 4, out t4.Tournament4Round2PointsTeamsObjects, out t4.Tournament4Round2PointsPlayedObjects, out t4.Tournament4Round2PointsPointsObjects);
		// Place reads these fields from Tournament4Script1 by name without checking, so each name
		// must be a public field of that class.
		Place(t4, panel, true, "Tournament3PlayerText", "SemisTeam1", "SemisTeam2", "SemisTeam3", "SemisTeam4", "FinalTeam1", "FinalTeam2");
		// The knockout message belongs to MenuVisibilityScript, not the tournament, and starts
		// hidden.
		visibility.premierLoseText = Label(panel, "premierLoseText", "Knocked out! The Premier Knockout starts again from its first match").gameObject;
		visibility.premierLoseText.SetActive(false);
	}

	/// <summary>
	/// Region r uses index r - 1 in both arrays. Region 3, CANADA, for example, needs 35 stars.
	/// </summary>
	static readonly string[] regions = { "INDIA", "PAKISTAN", "CANADA", "U.A.E", "REST OF THE WORLD", "WORLD CUP" };
	static readonly int[] regionStars = { 0, 15, 35, 55, 80, 110 };

	/// The India-Pakistan matches (six regions, a LevelMatch a match), their details screen and the challenges.
	static Challenge_win_lose_screen IndiaPakistan(MenuVisibilityScript visibility, TransitionEffect transition)
	{
		Object("load_challenge_scores", typeof(load_challenge_scores));
		for (int level = 1; level <= 6; level++)
		{
			// The level classes are looked up by assembly-qualified name in the assembly called
			// Game, which gives Challange_level_1 through Challange_level_6.
			Object("Challange_level_" + level, Type.GetType("Challange_level_" + level + ", Game"));
		}
		GameObject locations = Object("IndiaPakLocationSelectionScreen", typeof(ScrollRect));
		GameObject matchList = Object("IndiaPakMatchSelectionScreen", typeof(ScrollRect), typeof(ScrollSnap));
		GameObject details = Object("IndiaPakMatchDetailsScreen");
		GameObject challenges = Object("SelectChallengeScreen");
		// These four screens are added to the list MenuVisibilityScript manages. The local list in
		// Menu does not include them.
		visibility.screens = visibility.screens.Concat(new[] { locations, matchList, details, challenges }).ToArray();
		visibility.indiaPakMatchSelectionScreen = matchList;
		visibility.indiaPakMatchDetailsScreen = details;
		visibility.mainCaptionBar = Object("mainCaptionBar", typeof(Animator));
		Child(visibility.mainCaptionBar, "caption", true, typeof(Text));
		visibility.starsCollectedBar = Object("starsCollectedBar", typeof(Text));
		visibility.backBtn = Object("backBtn", typeof(Animator));
		visibility.unlockMatchPopupBackground = Object("unlockMatchPopupBackground");
		// The unlock popup label starts with empty text and is also stored as uipPopup, so both
		// fields refer to one object.
		visibility.unlockPopup = Label(visibility.unlockMatchPopupBackground, "unlockPopup", "").gameObject;
		visibility.uipButton = Label(visibility.unlockPopup, "uipButton", "BUY").gameObject;
		// The close label carries GameObjectDeactivator.
		Label(visibility.unlockMatchPopupBackground, "closeButton", "CLOSE").gameObject.AddComponent<GameObjectDeactivator>();
		visibility.uipPopup = visibility.unlockPopup;
		StoreScript store = visibility.unlockPopup.AddComponent<StoreScript>();
		store.power_shot_price = Row<Text>(Child(visibility.unlockPopup, "prices", false), "price", 5);
		// The background is hidden after its children are built, so the popup and its buttons
		// start unseen.
		visibility.unlockMatchPopupBackground.SetActive(false);

		visibility.regionMatches = new GameObject[6];
		for (int r = 1; r <= 6; r++)
		{
			MatchLocation location = Label(locations, "location" + r, regions[r - 1]).gameObject.AddComponent<MatchLocation>();
			location.locationNum = r;
			location.starsRequiredToUnlock = regionStars[r - 1];
			location.locationLock = Label(location.gameObject, "locationLock", "LOCKED").gameObject;
			location.playText = Label(location.gameObject, "playText", "PLAY").gameObject;
			location.playText.SetActive(false);
			location.matchSelectionPanel = matchList;
			location.locationSelectionPanel = locations;
			location.matchSelectionPanelScrollRect = matchList.GetComponent<ScrollRect>();
			// One hidden region container is stored both in regionMatches[r - 1] and as the
			// location's own matches. Its RectTransform becomes the scroll target.
			location.myLocationMatches = visibility.regionMatches[r - 1] = Child(matchList, "region" + r, false, typeof(RectTransform));
			location.matchTargetRect = location.myLocationMatches.GetComponent<RectTransform>();
			// The number of matches in each region comes from
			// New_Challenge_manager.matchesInRegion at index r - 1.
			for (int m = 1; m <= New_Challenge_manager.matchesInRegion[r - 1]; m++)
			{
				LevelMatch match = Label(location.myLocationMatches, "match" + m, "MATCH " + m).gameObject.AddComponent<LevelMatch>();
				// Button is added to the object that already holds the label's Text, so one object
				// is both caption and button.
				match.gameObject.AddComponent<Button>();
				match.matchNum = m;
				match.matchRegion = r;
				Child(match.gameObject, "button", true, typeof(Image));
				// The earned stars start hidden and the locked stars start shown, so every match
				// looks locked until LevelMatch changes that.
				match.stars = Child(match.gameObject, "stars", false);
				match.myStars = Row<Image>(match.stars, "star", 3);
				Child(match.gameObject, "name", true, typeof(Text));
				Child(match.gameObject, "title", true);
				match.lockedStars = Child(match.gameObject, "lockedStars", true);
				Child(match.lockedStars, "lockIcon", true);
				Child(match.lockedStars, "starsNeeded", true, typeof(Text));
			}
		}
		// The details screen's title and description are fields of TransitionEffect, placed as
		// children of the details screen.
		Place(transition, details, true, "matchDescriptionTitle", "matchDescription");
		Label(details, "playButton", "PLAY");
		for (int level = 1; level <= 5; level++)
		{
			// Level n covers challenges 10n - 9 to 10n. Level 3, for example, reads "CHALLENGES 21
			// TO 30".
			Label(challenges, "level" + level, "CHALLENGES " + (level * 10 - 9) + " TO " + level * 10);
		}

		Challenge_win_lose_screen result = Object("Challenge_win_lose_screen", typeof(Challenge_win_lose_screen)).GetComponent<Challenge_win_lose_screen>();
		// The result panel starts hidden, and BackButton is later given this same object.
		result.new_challenge_win_lose_screen = Child(result.gameObject, "new_challenge_win_lose_screen", false);
		Place(result, result.new_challenge_win_lose_screen, true, "resultText");
		Label(result.new_challenge_win_lose_screen, "retry", "RETRY");
		Label(result.new_challenge_win_lose_screen, "closeButton", "CLOSE").gameObject.AddComponent<GameObjectDeactivator>();
		return result;
	}

	/// A tournament's team grid: toggles named Team1.. with the team's name, in the tournament's order.
	static GameObject TeamGrid(TournamentScript t, GameObject teams, string tournament, string[] names)
	{
		// Each grid is a hidden child of PlayerSelectionScreen named after its tournament, for
		// example "Tournament2".
		GameObject grid = Child(teams, tournament, false);
		GameObject[] toggles = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// Toggles are named from Team1 up, so names[0] labels Team1 and the array keeps the
			// tournament's order.
			toggles[i] = Child(grid, "Team" + (i + 1), true, typeof(Toggle), typeof(Image), typeof(Text));
			toggles[i].GetComponent<Text>().text = names[i];
		}
		// The field name is built from the tournament, for example "Tournament3TeamsObjects". A
		// class without that field is skipped by Set.
		Set(t, tournament + "TeamsObjects", toggles);
		Set(t, "selected_circle", Array.ConvertAll(toggles, g => g.GetComponent<Image>()));
		// selected_circle and selected_patch are given the same Image components, one per toggle.
		Set(t, "selected_patch", Array.ConvertAll(toggles, g => g.GetComponent<Image>()));
		Set(t, "selected_text", Array.ConvertAll(toggles, g => g.GetComponent<Text>()));
		return grid;
	}

	/// A tournament's pre-match panel: its round caption, the main panel (shown) and the knocked-out panel (hidden).
	static GameObject PreMatchPanel(TournamentScript t, GameObject preMatch, string tournament, string caption)
	{
		// The panel starts hidden and has the same name as the tournament, which is how the grid
		// on PlayerSelectionScreen is named too.
		GameObject panel = Child(preMatch, tournament, false);
		Set(t, "MatchText", Label(panel, "MatchText", caption));
		Place(t, panel, true, "mainObjectPanel");
		// The knocked-out panel and its back label start hidden. The script reaches them through
		// "loseScreenPanel".
		GameObject lose = Label(panel, "loseScreenPanel", "You are out of the tournament").gameObject;
		Label(lose, "resetTourney", "BACK TO TOURNAMENTS");
		lose.SetActive(false);
		Set(t, "loseScreenPanel", lose);
		return panel;
	}

	/// A points table: rows prefix1.. each with the team, matches played and points.
	static void PointsTable(GameObject parent, string prefix, int rows, out Text[] teams, out Text[] played, out Text[] points)
	{
		teams = new Text[rows];
		played = new Text[rows];
		points = new Text[rows];
		for (int i = 0; i < rows; i++)
		{
			// With prefix "row" and three rows, this makes row1 to row3. Row i + 1 holds team,
			// played and points Texts, stored at index i.
			GameObject row = Child(parent, prefix + (i + 1), true);
			teams[i] = Child(row, "team" + (i + 1), true, typeof(Text)).GetComponent<Text>();
			played[i] = Child(row, "played" + (i + 1), true, typeof(Text)).GetComponent<Text>();
			points[i] = Child(row, "points" + (i + 1), true, typeof(Text)).GetComponent<Text>();
		}
	}

	/// Places the named public fields of a scene script as children of the parent, named after the fields: the
	/// child itself for a GameObject field, else a new component of the field's type on it.
	static void Place(object script, GameObject parent, bool active, params string[] fields)
	{
		foreach (string field in fields)
		{
			// This looks up a public instance field by name. The field's type decides what is
			// placed.
			FieldInfo f = script.GetType().GetField(field);
			GameObject g = Child(parent, field, active);
			// A GameObject field gets the child itself. Any other field gets a new component of
			// the field's type on that child, so that type has to be a Component.
			f.SetValue(script, f.FieldType == typeof(GameObject) ? g : g.AddComponent(f.FieldType));
		}
	}

	/// Sets a public field by name, where the script has it.
	static void Set(object script, string field, object value)
	{
		// A missing field is passed over without error, which lets one call serve tournament
		// classes with different fields.
		script.GetType().GetField(field)?.SetValue(script, value);
	}

	static T[] Row<T>(GameObject parent, string prefix, int count) where T : Component
	{
		// Child names count from 1 and array indices from 0: Row<Text>(p, "price", 5) gives price1
		// to price5 at [0] to [4].
		return Enumerable.Range(1, count).Select(i => Child(parent, prefix + i, true, typeof(T)).GetComponent<T>()).ToArray();
	}

	/// Missing art: a blank sprite named after what it shows.
	static Sprite BlankSprite(string name)
	{
		// The sprite carries only a name, and that name is what "show" prints for an image whose
		// sprite the game set.
		return new Sprite { name = name };
	}

	/// The match: the object "MatchScript" holds MatchManager, MatchScript and New_Challenge_manager (as BowlerScript
	/// and MatchManager find them); MatchArt does what the scene's animation clips and colliders do.
	static void InGame()
	{
		// The three managers share the object named "MatchScript", which is also where MatchArt
		// and the shot buttons find MatchScript.
		GameObject matchObject = Object("MatchScript", typeof(MatchManager), typeof(MatchScript), typeof(New_Challenge_manager));
		MatchManager match = matchObject.GetComponent<MatchManager>();
		MatchScript script = matchObject.GetComponent<MatchScript>();

		match.matchUI = Child(matchObject, "matchUI", false);
		// Every score text is created active under matchUI, which starts hidden, so they appear
		// together when the game shows matchUI.
		Place(match, match.matchUI, true, "playerTeamText", "scoreText", "wicketText", "currentOver", "opponentTeamText", "opponentScoreText",
			"opponentWicketText", "reqdRate", "batsmanScoreText", "currentRunText");
		match.netPracticeUI = Child(matchObject, "netPracticeUI", false);
		// The practice texts sit under their own hidden netPracticeUI.
		Place(match, match.netPracticeUI, true, "SO_CountryName", "playerRunsNetPracticeText", "SO_Wickets", "netOverText", "SO_Points", "Best_Score",
			"playerBowlerTypeText");
		// The runs popup is a hidden Text with an Animation, and its shadow is placed as a child
		// of it.
		match.RunsPopup = Child(matchObject, "RunsPopup", false, typeof(Text), typeof(Animation)).GetComponent<Text>();
		Place(match, match.RunsPopup.gameObject, true, "RunsShadow");
		match.New_over_text = Label(matchObject, "New_over_text", "NEW OVER").transform;
		match.New_batsman_text = Label(matchObject, "New_batsman_text", "NEW BATSMAN").transform;
		match.objectiveBar = Child(matchObject, "objectiveBar", false);
		Place(match, match.objectiveBar, true, "objectiveBarText");
		match.revivePanel = Label(matchObject, "revivePanel", "Watch a video to revive your last wicket?").gameObject;
		match.revivePanel.SetActive(false);

		// The pause screen and the pause panel are one object.
		match.matchPauseScreen = match.pausePanel = Child(matchObject, "pausePanel", false);
		Place(match, match.pausePanel, true, "scorePauseLine1Text", "scorePauseLine2Text", "scorePauseLine3Text", "scorePauseLine4Text",
			"scorePauseLine5Text", "continueBar", "scoreObjects");
		match.forfeitMatchPopup = Label(match.pausePanel, "forfeitMatchPopup", "Forfeit this match?").gameObject;
		match.forfeitMatchPopup.SetActive(false);
		// storePanel must exist before the StoreScript below reads it for its screen, prices and
		// buttons.
		Place(match, match.pausePanel, false, "storePanel", "earnPowershotPanel");
		Child(match.pausePanel, "Challenge_pausescreen", true, typeof(Challenge_pausescreen));
		StoreScript store = Object("StoreScript", typeof(StoreScript)).GetComponent<StoreScript>();
		store.ShopScreen = match.storePanel.transform;
		store.power_shot_price = Row<Text>(match.storePanel, "powerShotPrice", 5);
		// The free button and the timer are hidden children of the store panel, placed on the
		// StoreScript.
		Place(store, match.storePanel, false, "Btn_Free", "TimeKeeper");

		script.Timer = Child(matchObject, "Timer", false, typeof(Text), typeof(Animation)).GetComponent<Text>();
		// Both batsmen start hidden. MatchArt picks one by MatchManager.RightHanded and reads its
		// "ShotNumber".
		script.RightHandBatsman = Child(matchObject, "RightHandBatsman", false, typeof(Animator), typeof(Batsman)).GetComponent<Animator>();
		script.LeftHandBatsman = Child(matchObject, "LeftHandBatsman", false, typeof(Animator), typeof(Batsman)).GetComponent<Animator>();
		// MatchArt finds this root by the name "bat" and fires its CollisionScript trigger with
		// the ball's collider.
		Object("bat", typeof(Collider), typeof(CollisionScript));
		foreach (string side in new[] { "Left", "Straight", "Right" })
		{
			ShotButtonScript button = Object(side + "ShotButton", typeof(SpriteRenderer), typeof(Collider2D), typeof(ShotButtonScript)).GetComponent<ShotButtonScript>();
			// The buttons' actions are "HitLeftShot", "HitStraightShot" and "HitRightShot", all
			// aimed at the MatchScript object.
			button.Action = "Hit" + side + "Shot";
			button.target = matchObject;
		}

		BowlerScript bowler = Object("BowlerScript", typeof(BowlerScript)).GetComponent<BowlerScript>();
		BatsmanSkills skills = Object("BatsmanSkills", typeof(BatsmanSkills)).GetComponent<BatsmanSkills>();
		ColorScript colors = Object("ColorScript", typeof(ColorScript)).GetComponent<ColorScript>();
		// All six arrays have twenty entries and slot i of each describes the same bowler.
		// MatchArt indexes bowlerAnim and bowlerTypes with bowlerAnimValue, so that value must
		// stay below 20.
		bowler.bowlerTypes = new GameObject[20];
		bowler.bowlerAnim = new Animator[20];
		skills.balls = new GameObject[20];
		colors.bowler_Body = new SpriteRenderer[20];
		colors.bowler_Stripes = new SpriteRenderer[20];
		colors.bowler_Top = new SpriteRenderer[20];
		for (int i = 0; i < 20; i++)
		{
			// Each bowler carries the BowlTiming that MatchArt sends ball events 1 to 3.
			bowler.bowlerTypes[i] = Child(bowler.gameObject, "bowler" + (i + 1), false, typeof(Animator), typeof(BowlTiming), typeof(BowlerEventScript),
				typeof(SpriteRenderer));
			bowler.bowlerAnim[i] = bowler.bowlerTypes[i].GetComponent<Animator>();
			// Each bowler's ball is a hidden child with a Collider, and it is listed in
			// skills.balls.
			skills.balls[i] = Child(bowler.bowlerTypes[i], "ball", false, typeof(Collider));
			colors.bowler_Body[i] = bowler.bowlerTypes[i].GetComponent<SpriteRenderer>();
			// The stripes and top renderers are the body renderer, so the three colour layers all
			// land on one SpriteRenderer.
			colors.bowler_Stripes[i] = colors.bowler_Top[i] = colors.bowler_Body[i];
		}
		bowler.Fielders = Row<Animator>(bowler.gameObject, "fielder", 4);
		bowler.BowlerNamePopup = Child(bowler.gameObject, "BowlerNamePopup", true, typeof(Animation));
		Place(bowler, bowler.BowlerNamePopup, true, "BowlerName");
		// The three fields share one array of fourteen colours. The next line shares one array of
		// eight.
		colors.BodyColor = colors.StripesColor = colors.TopColor = new Color[countries.Length];
		colors.BodyColor1 = colors.StripesColor1 = colors.TopColor1 = new Color[franchises.Length];
		Object("ChangeBG", typeof(ChangeBG)).GetComponent<ChangeBG>().BG = Row<SpriteRenderer>(Object("Backgrounds"), "BG", 2);
		// MatchArt finds "stumps" by name and fires this trigger when a ball goes unhit for the
		// whole flight.
		Object("stumps", typeof(Collider), typeof(BallStumpCollision));
		Object("EndScreenScript", typeof(EndScreenScript));

		// Super Scorer: the three point boards (their colliders named as Board_points knows them) and the hit ball
		SpriteAnimation boards = Object("SpriteAnimation", typeof(SpriteAnimation)).GetComponent<SpriteAnimation>();
		// These names are the strings MatchArt.Board returns, so GameObject.Find for a shot's
		// board lands on one of these colliders.
		script.left_board = Object("Screen_Left", typeof(Collider), typeof(Image));
		script.center_board = Object("Screen_Center", typeof(Collider), typeof(Image));
		script.right_board = Object("Screen_Right", typeof(Collider), typeof(Image));
		boards.left_board_img = script.left_board.GetComponent<Image>();
		boards.center_board_img = script.center_board.GetComponent<Image>();
		boards.right_board_img = script.right_board.GetComponent<Image>();
		// Point sprites go in the order 5, 10 and 15.
		boards.pointSprites = new[] { BlankSprite("points5"), BlankSprite("points10"), BlankSprite("points15") };
		// MatchArt finds "hitBall" and fires its Board_points trigger with the chosen board's
		// collider.
		Board_points hitBall = Object("hitBall", typeof(Collider), typeof(Board_points)).GetComponent<Board_points>();
		hitBall.screen_board_points = Child(hitBall.gameObject, "screen_board_points", false);
		Place(hitBall, hitBall.screen_board_points, true, "On_screen_board_points", "On_screen_board_points_shadow");
		// The pause panel has its own SettingsScript, with the two ticks hidden.
		SettingsScript sound = Child(match.pausePanel, "SettingsScript", true, typeof(SettingsScript)).GetComponent<SettingsScript>();
		sound.countryTicks = Children(sound.gameObject, "IndiaTick", "PakistanTick");
		ScreenFilter filter = Object("ScreenFilter", typeof(ScreenFilter)).GetComponent<ScreenFilter>();
		filter.filterPanel = Label(filter.gameObject, "filterPanel", "The old-footage look of the match's year").gameObject;
		filter.filterPanel.SetActive(false);
		Place(filter, filter.filterPanel, true, "yearText");
		Object("PowershotAnimation", typeof(PowershotAnimation));
		// MatchArt is created last. Its Start looks up objects by name, and every one of them
		// exists by then.
		Object("MatchArt", typeof(MatchArt));
	}

	/// The shop, loaded over the menu or on its own: the coins (with the free coins and their timer), the powershots
	/// (with the daily video) and the coaches.
	static void Shop()
	{
		// The shop's objects sit under a "ShopScene" root, with the store and visibility scripts
		// together on one child.
		GameObject storeObject = Child(Object("ShopScene"), "StoreScript", true, typeof(StoreScript), typeof(StoreVisibilityScript));
		StoreVisibilityScript visibility = storeObject.GetComponent<StoreVisibilityScript>();
		StoreScript store = storeObject.GetComponent<StoreScript>();
		// The scene opens on its first tab, the coins, unless a tab is chosen
		Place(visibility, storeObject, true, "coinScreen", "tab1Object");
		// The powershot and trainer screens and the other tab markers start hidden.
		Place(visibility, storeObject, false, "powershotScreen", "trainerScreen", "tab2Object", "tab3Object");
		Place(visibility, visibility.trainerScreen, false, "battingPanel", "bowlingPanel");
		TrainerPopUpScript trainer = Child(visibility.trainerScreen, "TrainerPopUpScript", true, typeof(TrainerPopUpScript)).GetComponent<TrainerPopUpScript>();
		trainer.popUp = Child(trainer.gameObject, "popUp", false);
		Place(trainer, trainer.popUp, true, "displayText", "yesBtn", "noBtn", "okayBtn");

		store._10kprice = Label(visibility.coinScreen, "_10kprice", "10000 COINS");
		store._30kprice = Label(visibility.coinScreen, "_30kprice", "30000 COINS");
		store._50kprice = Label(visibility.coinScreen, "_50kprice", "50000 COINS");
		store.Btn_Free = Label(visibility.coinScreen, "Btn_Free", "FREE COINS").gameObject;
		// The free-coins timer starts hidden, with its hour, minute and sec fields placed under
		// it.
		store.TimeKeeper = Child(visibility.coinScreen, "TimeKeeper", false, typeof(WaVTimer));
		Place(store.TimeKeeper.GetComponent<WaVTimer>(), store.TimeKeeper, true, "hour", "minute", "sec");
		store.AdPopUp = Child(storeObject, "AdPopUp", false);
		Place(store, store.AdPopUp, true, "PopUpText");
		// The blue pack labels get an empty array, while the white ones get five labels.
		store.power_shot__blue = new Text[0];
		// Pack i offers i times 25, from "25 POWERSHOTS" for pack 1 to "125 POWERSHOTS" for pack
		// 5.
		store.power_shot_white = Enumerable.Range(1, 5).Select(i => Label(visibility.powershotScreen, "powerShotPack" + i, (i * 25) + " POWERSHOTS")).ToArray();
		store.power_shot_price = Row<Text>(visibility.powershotScreen, "powerShotPrice", 5);
		CollectDailyPowershots daily = Label(visibility.powershotScreen, "CollectDailyPowershots", "WATCH A VIDEO FOR POWERSHOTS").gameObject.AddComponent<CollectDailyPowershots>();
		// The received popup starts hidden under the powershot screen.
		daily.powershotReceivedPopup = Label(visibility.powershotScreen, "powershotReceivedPopup", "POWERSHOTS RECEIVED").gameObject;
		daily.powershotReceivedPopup.SetActive(false);
	}

	static GameObject[] Children(GameObject parent, params string[] names)
	{
		// Every child created here starts hidden, and the array keeps the order of the names.
		return Array.ConvertAll(names, name => Child(parent, name, false));
	}

	static Button Button(GameObject parent, string name)
	{
		// A button is an Image plus a Button.
		Button button = Child(parent, name, true, typeof(Image), typeof(Button)).GetComponent<Button>();
		// It starts non-interactable, so the game has to enable it.
		button.interactable = false;
		return button;
	}

	static Text Label(GameObject parent, string name, string text)
	{
		// A label is an active child whose Text is set at once, and "show" prints it as name: text
		// when the text is not empty.
		Text label = Child(parent, name, true, typeof(Text)).GetComponent<Text>();
		label.text = text;
		return label;
	}
}

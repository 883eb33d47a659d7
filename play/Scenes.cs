// The scenes, built as GameObjects named as the code finds them; the host fills the remaining scene fields
// (DESIGN.md). Arrays, strings and numbers that a scene sets are set here.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("IntroScene", Intro);
		Host.RegisterScene("MenuScene", Menu);
		Host.RegisterScene("Blank", () => { });
	}

	/// A root object with the given components.
	public static GameObject Object(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type t in components)
		{
			g.AddComponent(t);
		}
		return g;
	}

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
		GameObject g = Object(name, components);
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static void Menu()
	{
		GameObject permission = Object("PermissionPopupScreen");
		GameObject modeSelection = Object("ModeSelectionScreen", typeof(CoinScript));
		GameObject tournaments = Object("PlayerSelectionScreen");
		GameObject preMatch = Object("PreMatchSelectionScreen", typeof(Tips));
		GameObject[] screens = { permission, modeSelection, tournaments, preMatch };

		GameObject menu = Object("MenuScreenScript", typeof(MenuScreenScript), typeof(MenuVisibilityScript));
		menu.GetComponent<MenuVisibilityScript>().screens = screens;
		MenuScreenScript menuScreen = menu.GetComponent<MenuScreenScript>();
		menuScreen.progressPopup = Child(menu, "progressPopup", false);
		menuScreen.progressText = Child(menuScreen.progressPopup, "progressText", true, typeof(Text)).GetComponent<Text>();

		Object("CareerScript", typeof(CareerScript));
		Object("TrophyScript", typeof(TrophyScript)).GetComponent<TrophyScript>().trophies = Children(Object("Trophies"),
			"Trophy1Locked", "Trophy2Locked", "Trophy3Locked", "Trophy1Won", "Trophy2Won", "Trophy3Won", "Trophy4Locked", "Trophy4Won");

		GameObject settings = Object("SettingsScript", typeof(SettingsScript));
		settings.GetComponent<SettingsScript>().countryTicks = Children(settings, "IndiaTick", "PakistanTick");
		settings.GetComponent<SettingsScript>().rateUrl = "market://details?id=com.ralnovan.indvspak";

		Child(Object("TopBar", typeof(CoinScript)), "CoinsTopText", true, typeof(Text));
		Child(modeSelection, "MenuSceneCoinText", true, typeof(Text));

		TournamentUnlockScript unlock = Child(tournaments, "TournamentUnlockScript", true, typeof(TournamentUnlockScript)).GetComponent<TournamentUnlockScript>();
		unlock.tournament2_Locked = Label(tournaments, "tournament2_Locked", "LOCKED").gameObject;
		unlock.tournament3_Locked = Label(tournaments, "tournament3_Locked", "LOCKED").gameObject;
		unlock.tournament4_Locked = Label(tournaments, "tournament4_Locked", "LOCKED").gameObject;
		unlock.tournament2_Btn = Button(tournaments, "tournament2_Btn");
		unlock.tournament3_Btn = Button(tournaments, "tournament3_Btn");
		unlock.tournament4_Btn = Button(tournaments, "tournament4_Btn");
		unlock.powercup_text = Label(tournaments, "powercup_text", "POWER CUP");
		unlock.championsCup_text = Label(tournaments, "championsCup_text", "CHAMPIONS CUP");
		unlock.premierKnockout_text = Label(tournaments, "premierKnockout_text", "PREMIER KNOCKOUT");
		unlock.unlockPopup = Child(tournaments, "unlockPopup", false);
		unlock.displayText = Label(unlock.unlockPopup, "displayText", "Unlock this tournament with coins?");
		unlock.yesBtn = Child(unlock.unlockPopup, "yesBtn", true);
		unlock.NoBtn = Child(unlock.unlockPopup, "NoBtn", true);
		unlock.OkBtn = Child(unlock.unlockPopup, "OkBtn", false);

		preMatch.GetComponent<Tips>().tips = new[] {
			" Tap a shot as the ball reaches the batsman.",
			" A power shot sends the ball further.",
			" Win tournaments to unlock the next ones."
		};

		Object("Challange_data_load", typeof(Challange_data_load));
		Object("TransitionEffect", typeof(TransitionEffect));
		Object("SendEmailData", typeof(SendEmailData));
		Object("SuperScorer_team_selection", typeof(SuperScorer_team_selection));
		foreach (GameObject screen in screens)
		{
			screen.SetActive(false);
		}
	}

	static GameObject[] Children(GameObject parent, params string[] names)
	{
		return Array.ConvertAll(names, name => Child(parent, name, false));
	}

	static Button Button(GameObject parent, string name)
	{
		Button button = Child(parent, name, true, typeof(Image), typeof(Button)).GetComponent<Button>();
		button.interactable = false;
		return button;
	}

	static Text Label(GameObject parent, string name, string text)
	{
		Text label = Child(parent, name, true, typeof(Text)).GetComponent<Text>();
		label.text = text;
		return label;
	}
}

// The scenes, built as GameObjects named as the code finds them; the host fills the remaining scene fields
// (DESIGN.md). Arrays, strings and numbers that a scene sets are set here.
using System;
using UnityEngine;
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

	static void Menu()
	{
		Object("MenuScreenScript", typeof(MenuVisibilityScript));
	}
}

// The start: does the Unity player's part. Registers the scenes, loads IntroScene, then takes the player's
// taps as typed lines (see README): call, type, key, wait, show, quit.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Host.Launch("IntroScene");
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line);
			if (line == "quit")
			{
				break;
			}
			Run(line);
		}
		Host.Shutdown();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "call":
				Host.Frame(() => Call(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : null));
				break;
			case "type":
				Host.Frame(() => Type(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : ""));
				break;
			case "key":
				if (Enum.TryParse(rest, out KeyCode key))
				{
					Host.PressKey(key);
				}
				else
				{
					Console.WriteLine("no key " + rest);
				}
				Host.Frame();
				break;
			case "wait":
				Host.Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "show":
				Show();
				Host.Frame();
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	/// What a tapped button does: the public method on the active component of that class, or on the object of
	/// that name; `<object>.SetActive <bool>` shows or hides an active object, as a button wired to it does.
	static void Call(string target, string argument)
	{
		int dot = target.LastIndexOf('.');
		string owner = dot < 0 ? "" : target.Substring(0, dot);
		string method = target.Substring(dot + 1);
		foreach (GameObject g in Host.Objects.Where(g => g.activeInHierarchy))
		{
			foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1));
				if (m == null || !b.enabled || (b.GetType().Name != owner && g.name != owner))
				{
					continue;
				}
				object[] args = argument == null ? null : new[] { Convert(argument, m.GetParameters()[0].ParameterType) };
				try
				{
					m.Invoke(b, args);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine("error: " + e.InnerException);
				}
				return;
			}
		}
		GameObject named = GameObject.Find(owner);
		if (named != null && method == "SetActive" && argument != null)
		{
			named.SetActive(bool.Parse(argument));
			return;
		}
		Console.WriteLine("nothing active answers " + target);
	}

	static void Type(string name, string text)
	{
		InputField field = GameObject.Find(name)?.GetComponent<InputField>();
		if (field == null)
		{
			Console.WriteLine("no input field " + name);
			return;
		}
		field.text = text;
	}

	static object Convert(string text, Type type)
	{
		return type.IsEnum ? Enum.Parse(type, text) : System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
	}

	/// Prints the screen: each active object with text, shown by the game, or whose sprite the game set.
	public static void Show()
	{
		Console.WriteLine("--- screen ---");
		foreach (GameObject root in Host.Objects.Where(g => g.transform.parent == null))
		{
			foreach (GameObject g in Screen(root.transform))
			{
				string text = g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text;
				Image image = g.GetComponent<Image>();
				if (!string.IsNullOrEmpty(text))
				{
					Console.WriteLine(g.name + ": " + text);
				}
				else if (image != null && Host.SpriteSetByGame(image) && image.sprite != null)
				{
					Console.WriteLine(g.name + " [" + image.sprite.name + "]");
				}
				else if (Host.ShownByGame(g))
				{
					Console.WriteLine(g.name);
				}
			}
		}
		Console.WriteLine("---");
	}

	static System.Collections.Generic.IEnumerable<GameObject> Screen(Transform t)
	{
		if (!t.gameObject.activeSelf)
		{
			yield break;
		}
		yield return t.gameObject;
		for (int i = 0; i < t.childCount; i++)
		{
			foreach (GameObject g in Screen(t.GetChild(i)))
			{
				yield return g;
			}
		}
	}
}

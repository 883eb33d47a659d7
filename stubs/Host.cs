// Stand-in for the Unity player loop: registers the scenes that play/ builds, loads them, fills the scene
// fields a Unity scene would hold, sends the MonoBehaviour messages, runs coroutines and invokes, and
// advances time by frames of 1/30 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityStandIn
{
	public static class Host
	{
		/// <summary>
		/// Every frame advances time by this fixed step, so a second is always 30 frames, whereas
		/// Unity's frame time varies with the device and its load.
		/// </summary>
		public const float FrameSeconds = 1f / 30f;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<(string name, bool additive, AsyncOperation op)> loads = new List<(string, bool, AsyncOperation)>();
		static readonly List<Action> later = new List<Action>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		internal static bool building;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static double time, realtime;
		internal static int frameCount;

		public static bool QuitRequested { get; internal set; }

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(g => !g.destroyed).ToList(); }
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// Loads the first scene and runs one frame, as the player does at launch.
		public static void Launch(string firstScene)
		{
			Application.LoadLevel(firstScene);
			Frame();
		}

		/// True once the game itself has shown the object with SetActive(true).
		public static bool ShownByGame(GameObject g)
		{
			return g.shownByGame;
		}

		/// True once the game itself has set the image's sprite.
		public static bool SpriteSetByGame(UnityEngine.UI.Image image)
		{
			return image.spriteSetByGame;
		}

		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		/// Runs the given action at the start of the next frame (a plugin's callback arriving later).
		public static void Later(Action action)
		{
			later.Add(action);
		}

		public static void SignOut()
		{
			Social.localUserImpl.authenticated = false;
			Debug.Log("sign-in: signed out");
		}

		public static void Wait(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameSeconds - 1e-4));
			for (int i = 0; i < frames && !QuitRequested; i++)
			{
				Frame();
			}
		}

		/// Runs one frame; the player's input (a tap) is handled in it before Start and Update, as Unity's event
		/// system does, so a scene it loads comes in at the next frame.
		public static void Frame(Action input = null)
		{
			foreach (Action a in later.ToList())
			{
				later.Remove(a);
				Guard(a);
			}
			while (loads.Count > 0)
			{
				var load = loads[0];
				loads.RemoveAt(0);
				Load(load.name, load.additive);
				if (load.op != null)
				{
					load.op.isDone = true;
				}
			}
			keysDown = new HashSet<KeyCode>(pressed);
			pressed.Clear();
			if (input != null)
			{
				Guard(input);
			}

			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (!b.started && b.awoken && b.isActiveAndEnabled && !b.destroyed)
				{
					b.started = true;
					if (Call(b, "Start") is IEnumerator routine)
					{
						StartCoroutine(b, routine);
					}
				}
			}
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.started && b.isActiveAndEnabled && !b.destroyed)
				{
					Call(b, "Update");
				}
			}
			StepCoroutines(false);
			foreach (Invocation inv in invocations.ToList())
			{
				if (inv.owner.destroyed || !inv.owner.isActiveAndEnabled)
				{
					continue;
				}
				if (time >= inv.next)
				{
					inv.next += inv.rate;
					Call(inv.owner, inv.method);
				}
			}
			StepCoroutines(true);
			foreach (Object o in toDestroy.ToList())
			{
				DestroyNow(o);
			}
			toDestroy.Clear();
			frameCount++;
			realtime += FrameSeconds;
			time += FrameSeconds * Time.timeScale;
			keysDown.Clear();
		}

		/// Saves PlayerPrefs, as the player does when the program ends.
		public static void Shutdown()
		{
			PlayerPrefs.Save();
		}

		// ---- scenes ----

		internal static void QueueLoad(string name, bool additive, AsyncOperation op)
		{
			loads.Add((name, additive, op));
		}

		static void Load(string name, bool additive)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (!additive)
			{
				foreach (GameObject g in Objects.Where(g => g.transform.parent == null && !g.persistent))
				{
					DestroyNow(g);
				}
				Application.loadedLevelName = name;
			}
			int first = objects.Count;
			building = true;
			try
			{
				build();
				foreach (MonoBehaviour b in objects.Skip(first).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
				{
					FillFields(b);
				}
			}
			finally
			{
				building = false;
			}
			foreach (GameObject g in objects.Skip(first).ToList())
			{
				if (g.activeInHierarchy)
				{
					foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					{
						Wake(b);
					}
				}
			}
		}

		/// Fills the scene fields still null, as the scene file would.
		static void FillFields(MonoBehaviour b)
		{
			for (Type t = b.GetType(); t != null && t.Assembly != typeof(Host).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public fields and those marked SerializeField are filled, and only
					// while null; a null field gets a made-up object here, where a Unity scene
					// keeps an unassigned reference empty.
					if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(b) != null)
					{
						continue;
					}
					object value = SceneValue(b, f.FieldType, f.Name);
					if (value != null)
					{
						f.SetValue(b, value);
					}
				}
			}
		}

		static object SceneValue(MonoBehaviour b, Type type, string name)
		{
			if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Assembly != typeof(Host).Assembly)
			{
				// A field typed as a game script gets the first undestroyed instance among all
				// loaded objects, not the particular object a Unity scene would have linked.
				return Objects.SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject child = new GameObject(name);
				child.transform.parent = b.transform;
				if (typeof(UnityEngine.UI.Selectable).IsAssignableFrom(type))
				{
					child.AddComponent<UnityEngine.UI.Image>();
				}
				return child.AddComponent(type);
			}
			if (type == typeof(GameObject))
			{
				GameObject child = new GameObject(name);
				child.transform.parent = b.transform;
				// A GameObject field gets a new inactive child named after the field, so it starts
				// hidden whatever a scene would have set.
				child.SetActive(false);
				return child;
			}
			if (type == typeof(TextAsset))
			{
				string dir = Path.Combine(AppContext.BaseDirectory, "Data");
				// A TextAsset is read from the first file in the Data folder beside the program
				// whose name before the extension matches the field; with no such file the field
				// stays null.
				string file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
				return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = name };
			}
			if (type == typeof(Sprite) || type == typeof(AudioClip) || type == typeof(Texture) || type == typeof(Texture2D))
			{
				// Sprites, clips and textures are empty placeholders named after the field;
				// nothing in them can be drawn or played.
				Object placeholder = (Object)Activator.CreateInstance(type);
				placeholder.name = name;
				return placeholder;
			}
			return null;
		}

		// ---- objects and messages ----

		internal static void Register(GameObject g)
		{
			objects.Add(g);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is MonoBehaviour b)
			{
				behaviours.Add(b);
				if (!building && b.gameObject.activeInHierarchy)
				{
					Wake(b);
				}
			}
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
			{
				Call(b, "OnEnable");
			}
		}

		internal static void ActivationChanged(GameObject g, bool nowActive)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
			{
				if (nowActive)
				{
					Wake(b);
				}
				else if (b.awoken && b.enabled)
				{
					StopCoroutines(b, null);
					Call(b, "OnDisable");
				}
			}
		}

		internal static void EnabledChanged(MonoBehaviour b, bool nowEnabled)
		{
			if (nowEnabled)
			{
				Wake(b);
			}
			else if (b.awoken)
			{
				Call(b, "OnDisable");
			}
		}

		internal static void QueueDestroy(Object o)
		{
			toDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed)
			{
				return;
			}
			if (o is GameObject g)
			{
				foreach (GameObject child in g.transform.Tree().Reverse().ToList())
				{
					foreach (MonoBehaviour b in child.components.OfType<MonoBehaviour>().ToList())
					{
						DestroyBehaviour(b, child.activeInHierarchy);
					}
					foreach (Component c in child.components)
					{
						c.destroyed = true;
					}
					child.destroyed = true;
				}
				g.transform.parent = null;
				objects.RemoveAll(x => x.destroyed);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour b)
				{
					DestroyBehaviour(b, b.gameObject.activeInHierarchy);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else
			{
				o.destroyed = true;
			}
		}

		static void DestroyBehaviour(MonoBehaviour b, bool active)
		{
			if (b.destroyed)
			{
				return;
			}
			StopCoroutines(b, null);
			invocations.RemoveAll(i => i.owner == b);
			if (active && b.awoken && b.enabled)
			{
				Call(b, "OnDisable");
			}
			if (b.awoken)
			{
				Call(b, "OnDestroy");
			}
			b.destroyed = true;
			behaviours.Remove(b);
		}

		/// Sends a message to one behaviour (private and inherited methods too); false when it has no such method.
		internal static bool Send(MonoBehaviour b, string method)
		{
			// Only methods with no parameters are found, so, unlike Unity's SendMessage, no
			// argument can be passed to the receiver.
			if (FindMethod(b.GetType(), method) == null)
			{
				return false;
			}
			Call(b, method);
			return true;
		}

		internal static object Call(MonoBehaviour b, string method)
		{
			MethodInfo m = FindMethod(b.GetType(), method);
			object result = null;
			if (m != null)
			{
				Guard(() => result = m.Invoke(b, null));
			}
			return result;
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
				if (m != null)
				{
					return m;
				}
			}
			return null;
		}

		/// Runs game code as Unity does: an exception is logged and the frame goes on.
		static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Debug.LogError(inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
			}
		}

		// ---- coroutines and invokes ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
			{
				return null;
			}
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, object which)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner).ToList())
			{
				if (which == null || c.Started(which))
				{
					c.done = true;
					coroutines.Remove(c);
				}
			}
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || (c.wait is WaitForEndOfFrame) != endOfFrame || (!endOfFrame && c.lastStep == frameCount))
				{
					continue;
				}
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					coroutines.Remove(c);
					continue;
				}
				if (Ready(c.wait))
				{
					Advance(c);
				}
			}
		}

		static bool Ready(object wait)
		{
			switch (wait)
			{
				case WaitForSeconds w:
					return time + 1e-6 >= w.until;
				// A WWW is completed on the spot at its first check, so the coroutine goes on in
				// that step, where Unity waits for the download to finish.
				case WWW www:
					www.Finish();
					return true;
				case AsyncOperation op:
					return op.isDone;
				case Coroutine other:
					return other.done;
				default:
					return true;
			}
		}

		static void Advance(Coroutine c)
		{
			c.lastStep = frameCount;
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more = false;
				Guard(() => more = top.MoveNext());
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
					{
						c.done = true;
						coroutines.Remove(c);
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				if (y is WaitForSeconds w)
				{
					w.until = time + w.seconds;
				}
				c.wait = y;
				return;
			}
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate)
		{
			invocations.Add(new Invocation { owner = owner, method = method, next = time + delay, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invocations.RemoveAll(i => i.owner == owner && i.method == method);
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}
	}
}

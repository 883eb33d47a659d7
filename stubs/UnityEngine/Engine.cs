// Stand-in for Unity's engine services: Time, Application, Debug, Input, Screen, Random, Mathf, the coroutine
// yield instructions and the inspector attributes. Settings come from environment variables (README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;

		public static float realtimeSinceStartup
		{
			get { return (float)Host.realtime; }
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }

		public static string loadedLevelName { get; internal set; }

		public static NetworkReachability internetReachability
		{
			get { return Environment.GetEnvironmentVariable("OFFLINE") == "1" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static void LoadLevel(string name)
		{
			Host.QueueLoad(name, false, null);
		}

		public static void LoadLevelAdditive(string name)
		{
			Host.QueueLoad(name, true, null);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Host.QueueLoad(name, false, op);
			return op;
		}

		/// <summary>
		/// Only prints the address; Unity hands it to the system browser or the app registered for
		/// it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("open URL: " + url);
		}

		public static void Quit()
		{
			Host.QuitRequested = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("error: " + message);
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keysDown.Contains(key);
		}

		/// The host's key presses are taps: down and up in the same frame.
		public static bool GetKeyUp(KeyCode key)
		{
			return Host.keysDown.Contains(key);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// A phone's screen: 1920 x 1080 pixels at 420 dpi.
	public static class Screen
	{
		public static int sleepTimeout { get; set; }
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static float dpi { get { return 420f; } }
	}

	public sealed class Random
	{
		static readonly System.Random generator = int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out int seed) ? new System.Random(seed) : new System.Random();

		/// An int from min (inclusive) to max (exclusive), as Unity's.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// A float from min to max, both inclusive, as Unity's.
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Sqrt(float f)
		{
			return (float)Math.Sqrt(f);
		}

		public static int Clamp(int value, int min, int max)
		{
			return Math.Min(Math.Max(value, min), max);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal double until;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly IEnumerator routine;
		internal object wait;
		internal bool done;
		internal int lastStep;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
			stack.Push(routine);
		}

		internal bool Started(object which)
		{
			return which is string method ? routine.GetType().Name.StartsWith("<" + method + ">") : ReferenceEquals(which, routine);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		/// <summary>
		/// The header text is dropped here; Unity draws it as a label above the field in the
		/// Inspector.
		/// </summary>
		public HeaderAttribute(string header)
		{
		}
	}
}

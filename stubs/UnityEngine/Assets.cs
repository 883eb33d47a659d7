// Stand-in for Unity's assets, value types and the components that only keep state here (nothing is drawn,
// animated or heard): Sprite, AudioClip, Texture, TextAsset, Vector2, Vector3, Color, AudioSource, Animator,
// Animation, SpriteRenderer, Collider.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ", " + y.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public static Vector4 one
		{
			get { return new Vector4 { x = 1, y = 1, z = 1, w = 1 }; }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color yellow
		{
			get { return new Color(1f, 0.92f, 0.016f, 1f); }
		}

		public static implicit operator Color(Vector4 v)
		{
			return new Color(v.x, v.y, v.z, v.w);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Does nothing in this stub, while Unity plays the clip alongside whatever the source is
		/// already playing.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	/// Keeps its parameters; the clips they would start are the scene's art.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public float speed { get; set; } = 1f;

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			return integers.TryGetValue(name, out int value) ? value : 0;
		}

		/// <summary>
		/// The trigger is dropped here, while Unity's Animator sets it until a transition uses it.
		/// </summary>
		public void SetTrigger(string name)
		{
		}
	}

	/// A legacy animation: playing or stopped.
	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public bool Play()
		{
			isPlaying = true;
			return true;
		}

		/// <summary>
		/// The clip name is ignored and the call always returns true, while Unity returns false
		/// when no clip of that name can play.
		/// </summary>
		public bool Play(string animation)
		{
			return Play();
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color { get; set; } = Color.white;
		public Sprite sprite { get; set; }
	}

	public class Collider : Component
	{
	}

	public class Collider2D : Behaviour
	{
	}
}

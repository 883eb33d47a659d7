// Stand-in for Unity's UI components (UnityEngine.UI) and events (UnityEngine.Events): they keep their state (text,
// sprite, colour, interactable, click listeners); play/'s `show` prints what they hold.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	/// <summary>
	/// Only stores and removes listeners; there's no Invoke, which Unity's UnityEvent has for
	/// calling them.
	/// </summary>
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void RemoveListener(UnityAction call)
		{
			listeners.Remove(call);
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Image : Graphic
	{
		Sprite current;
		internal bool spriteSetByGame;

		public Sprite sprite
		{
			get { return current; }
			set
			{
				current = value;
				spriteSetByGame = true;
			}
		}
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;

		public bool IsInteractable()
		{
			return interactable && enabled;
		}

		public Image image
		{
			get { return GetComponent<Image>(); }
		}
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn { get; set; }
		public ToggleGroup group { get; set; }
	}

	public class ToggleGroup : MonoBehaviour
	{
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}

	public class ScrollRect : MonoBehaviour
	{
		public float horizontalNormalizedPosition { get; set; }
		public RectTransform content { get; set; }
	}
}

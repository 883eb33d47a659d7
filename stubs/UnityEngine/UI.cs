// Stand-in for Unity's UI components (UnityEngine.UI): they keep their state (text, sprite,
// colour, interactable); play/'s `show` prints what they hold.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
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

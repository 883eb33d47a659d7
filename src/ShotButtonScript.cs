/*
 * A sprite button that shows its pressed sprite and sends the Action message to target when
 * pressed, and shows its up sprite again on release. It starts with both the script and the
 * collider disabled.
 */
using UnityEngine;

public class ShotButtonScript : MonoBehaviour {

	public string Action;
	public GameObject target;
	public Sprite DownButton;
	public Sprite UpButton;
	SpriteRenderer SR;

	// Use this for initialization
	void Start () {
		SR = GetComponent<SpriteRenderer>();
		SR.sprite = UpButton;
		enabled = false;
		GetComponent<Collider2D>().enabled = false;
	}

	void OnMouseDown() {
		ButtonDown();
	}

	void OnMouseUp() {
		ButtonUp();
	}

	void ButtonDown() {
		SR.sprite = DownButton;
		target.SendMessage(Action);
	}

	void ButtonUp() {
		SR.sprite = UpButton;
	}
}

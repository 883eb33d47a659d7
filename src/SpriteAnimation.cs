using UnityEngine;
using UnityEngine.UI;

public class SpriteAnimation : MonoBehaviour {

	public static SpriteAnimation _inst;

	// Super Scorer's three boards, the points each gives, and the pictures of +5, +10 and +15
	public Image left_board_img, right_board_img, center_board_img;
	public int points_on_left, points_on_right, points_on_center;
	public Sprite[] pointSprites;

	void Awake () {
		_inst = this;
	}

	void Start () {
		Change_the_boards ();
	}

	// Each over the boards show +5, +10 and +15 in a new order
	public void Change_the_boards () {
		int[] points = { 5, 10, 15 };
		for (int i = 0; i < points.Length; i++) {
			int j = Random.Range (i, points.Length);
			int temp = points [i];
			points [i] = points [j];
			points [j] = temp;
		}
		points_on_left = points [0];
		points_on_center = points [1];
		points_on_right = points [2];
		left_board_img.sprite = pointSprites [points_on_left / 5 - 1];
		center_board_img.sprite = pointSprites [points_on_center / 5 - 1];
		right_board_img.sprite = pointSprites [points_on_right / 5 - 1];
	}
}

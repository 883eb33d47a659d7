using UnityEngine;

public class SuperScorer_team_selection : MonoBehaviour {

	public static SuperScorer_team_selection _inst;

	public GameObject panel_new;
	public int country_number;

	void Awake () {
		_inst = this;
	}
}

/*
 * Handles the sixteen match buttons of level 3. Each public method writes the chosen match into
 * shared state on TransitionEffect, fills the title and description text, then opens the
 * description screen. The title is a hard-coded literal, while the body text comes from the string
 * array stored under "level_3_description", which is read fresh on every call. The zero-based
 * Challenge_Number and the one-based currentMatchNum always differ by one, and the array index
 * equals Challenge_Number. Every method depends on TransitionEffect._inst having been set before a
 * button is pressed.
 */
using UnityEngine;

public class Challange_level_3 : MonoBehaviour {
	/// <summary>
	/// Static handle to the first Challange_level_3 that woke, so other scripts can call these
	/// methods without a scene reference.
	/// </summary>
	public static Challange_level_3 _inst;
	void Awake(){
		// Only the first instance is kept, and a later duplicate leaves _inst alone. Unity's ==
		// treats a destroyed object as null, so after the held instance is destroyed the next one
		// to wake takes over.
		if (_inst == null) {
			_inst = this;
		}
	}

	/// <summary>
	/// Worked case: pressing match 1 stores Challenge_Number 0, level 3 and match 1, then shows
	/// element 0 of the stored array.
	/// </summary>
	public void Challenge_1 () { // 1 match out of 16
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 1;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 1 - Toronto 1996";
		// The whole array is fetched each time only to take one element. If it holds fewer entries
		// than the index needs, the indexing throws and the screen does not open.
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[0].ToString();
		// Called last so that all shared state and both text fields are already set when the
		// screen opens.
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2 () {// 2 match out of 16
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 2;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 2 - Toronto 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_3 () {// 3 match out of 16
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 3;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 3 - Toronto 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4 () {// 4 match out of 16
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 4;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 4 - Toronto 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_5 () {// 5 match out of 16
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 5;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 5 - Toronto 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// The title text is independent of the stored description, so editing one does not update the
	/// other.
	/// </summary>
	public void Challenge_6 () {// 6 match out of 16
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 6;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 6 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_7 () {// 7 match out of 16
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 7;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 7 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_8 () {// 8 match out of 16
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 8;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 8 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9 () {// 9 match out of 16
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 9;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 9 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// The counters shift by one in step: Challenge_Number 9, currentMatchNum 10, array index 9.
	/// </summary>
	public void Challenge_10 () {// 10 match out of 16
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 10;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 10 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[9].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_11 () {// 11 match out of 16
		TransitionEffect._inst.Challenge_Number = 10;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 11;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 11 - Toronto 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[10].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_12 () {// 12 match out of 16
		TransitionEffect._inst.Challenge_Number = 11;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 12;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 12 - Toronto 1998";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[11].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_13 () {// 13 match out of 16
		TransitionEffect._inst.Challenge_Number = 12;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 13;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 13 - Toronto 1998";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[12].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Adding a match by copying a method means changing all four numbers together. A mismatch
	/// shows one match's text under another match's counters.
	/// </summary>
	public void Challenge_14 () {// 14 match out of 16
		TransitionEffect._inst.Challenge_Number = 13;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 14;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 14 - Toronto 1998";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[13].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_15 () {// 15 match out of 16
		TransitionEffect._inst.Challenge_Number = 14;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 15;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 15 - Toronto 1998";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[14].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// The last button reads index 15, so the stored array needs at least 16 entries for every
	/// button in this level to work.
	/// </summary>
	public void Challenge_16 () {// 16 match out of 16
		// currentLvlNum and currentMatchNum are reached through the type, while Challenge_Number
		// and the text fields go through _inst.
		TransitionEffect._inst.Challenge_Number = 15;
		TransitionEffect.currentLvlNum = 3;
		TransitionEffect.currentMatchNum = 16;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 16 - Toronto 1998";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_3_description")[15].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

}

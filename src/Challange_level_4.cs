/*
 * Wires the twenty-three match buttons of level 4 to a shared description screen. Each method
 * records the chosen match on TransitionEffect: the zero-based Challenge_Number goes on its
 * instance, and the level 4 and the one-based match number go in static fields. It then sets a
 * literal title and a description taken from the string array stored under "level_4_description",
 * and finally calls Open_description_screen. No state is kept in this class besides the static
 * instance handle. The methods have no required order between them, and each call simply
 * overwrites the previous selection.
 */
using UnityEngine;

public class Challange_level_4 : MonoBehaviour {
	/// <summary>
	/// Holds the first instance to run Awake. Being static, it outlives the scene, but Unity then
	/// reports the destroyed object as null.
	/// </summary>
	public static Challange_level_4 _inst;
	void Awake(){
		// A second copy in the same scene does not replace the first, so calls through _inst reach
		// whichever copy woke first.
		if (_inst == null) {
			_inst = this;
		}
	}

	/// <summary>
	/// Example: this button leaves Challenge_Number 0, currentLvlNum 4, currentMatchNum 1 and the
	/// text of element 0.
	/// </summary>
	public void Challenge_1 () { // 1 match out of 23
		// If TransitionEffect._inst is still null when a button is pressed, this first write
		// throws a NullReferenceException and nothing below runs.
		TransitionEffect._inst.Challenge_Number = 0;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 1;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 1 - Sharjah 1984";
		// The key string has to equal the one under which this level's array was saved, otherwise
		// the text shown is not this level's description.
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[0].ToString();
		// Runs after the text is assigned, so the screen is opened with this match's description
		// already in place.
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_2 () {// 2 match out of 23
		TransitionEffect._inst.Challenge_Number = 1;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 2;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 2 - Sharjah 1985";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[1].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Selecting match 3 sets Challenge_Number 2, the same zero-based slot used for the description
	/// array just below.
	/// </summary>
	public void Challenge_3 () {// 3 match out of 23
		TransitionEffect._inst.Challenge_Number = 2;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 3;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 3 - Sharjah 1985";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[2].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_4 () {// 4 match out of 23
		TransitionEffect._inst.Challenge_Number = 3;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 4;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 4 - Sharjah 1986";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[3].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_5 () {// 5 match out of 23
		TransitionEffect._inst.Challenge_Number = 4;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 5;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 5 - Sharjah 1986";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[4].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Pattern check for match 6: Challenge_Number 5, currentMatchNum 6, array index 5.
	/// </summary>
	public void Challenge_6 () {// 6 match out of 23
		TransitionEffect._inst.Challenge_Number = 5;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 6;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 6 - Sharjah 1987";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[5].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_7 () {// 7 match out of 23
		TransitionEffect._inst.Challenge_Number = 6;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 7;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 7 - Sharjah 1988";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[6].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Only the title literal and the three numbers vary between methods. The level value 4 and the
	/// array key are the same across the class.
	/// </summary>
	public void Challenge_8 () {// 8 match out of 23
		TransitionEffect._inst.Challenge_Number = 7;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 8;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 8 - Sharjah 1989";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[7].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_9 () {// 9 match out of 23
		TransitionEffect._inst.Challenge_Number = 8;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 9;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 9 - Sharjah 1989";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[8].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Double-digit matches follow the same rule: the index and Challenge_Number are the match
	/// number minus one.
	/// </summary>
	public void Challenge_10 () {// 10 match out of 23
		TransitionEffect._inst.Challenge_Number = 9;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 10;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 10 - Sharjah 1990";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[9].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_11 () {// 11 match out of 23
		TransitionEffect._inst.Challenge_Number = 10;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 11;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 11 - Sharjah 1991";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[10].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_12 () {// 12 match out of 23
		TransitionEffect._inst.Challenge_Number = 11;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 12;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 12 - Sharjah 1991";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[11].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_13 () {// 13 match out of 23
		TransitionEffect._inst.Challenge_Number = 12;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 13;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 13 - Sharjah 1992";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[12].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// The title literal is typed by hand in each method and is not derived from the match number,
	/// so the two can drift apart if either is edited alone.
	/// </summary>
	public void Challenge_14 () {// 14 match out of 23
		TransitionEffect._inst.Challenge_Number = 13;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 14;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 14 - Sharjah 1994";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[13].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Pressing match 15 yields Challenge_Number 14 and currentMatchNum 15. The static level value
	/// is rewritten to 4 on every press, even when it already holds 4.
	/// </summary>
	public void Challenge_15 () {// 15 match out of 23
		TransitionEffect._inst.Challenge_Number = 14;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 15;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 15 - Sharjah 1995";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[14].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Match 16 here uses index 15, the same slot that is last in level 3. Each level reads its own
	/// key, so the arrays are sized independently.
	/// </summary>
	public void Challenge_16 () {// 16 match out of 23
		TransitionEffect._inst.Challenge_Number = 15;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 16;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 16 - Sharjah 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[15].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_17 () {// 17 match out of 23
		TransitionEffect._inst.Challenge_Number = 16;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 17;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 17 - Sharjah 1996";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[16].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// currentLvlNum is static, so it keeps the value 4 until some other code writes it.
	/// </summary>
	public void Challenge_18 () {// 18 match out of 23
		TransitionEffect._inst.Challenge_Number = 17;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 18;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 18 - Sharjah 1997";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[17].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_19 () {// 19 match out of 23
		TransitionEffect._inst.Challenge_Number = 18;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 19;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 19 - Sharjah 1999";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[18].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Any method can be called again, and each call overwrites the shared fields and text with its
	/// own values.
	/// </summary>
	public void Challenge_20 () {// 20 match out of 23
		TransitionEffect._inst.Challenge_Number = 19;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 20;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 20 - Sharjah 1999";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[19].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_21 () {// 21 match out of 23
		TransitionEffect._inst.Challenge_Number = 20;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 21;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 21 - Sharjah 1999";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[20].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	public void Challenge_22 () {// 22 match out of 23
		TransitionEffect._inst.Challenge_Number = 21;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 22;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 22 - Sharjah 2000";
		// If this array read throws, the three fields above are already changed but the screen is
		// not opened.
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[21].ToString();
		TransitionEffect._inst.Open_description_screen ();
	}

	/// <summary>
	/// Last button of the level: it reads index 22, so "level_4_description" must hold at least 23
	/// strings.
	/// </summary>
	public void Challenge_23 () {// 23 match out of 23
		TransitionEffect._inst.Challenge_Number = 22;
		TransitionEffect.currentLvlNum = 4;
		TransitionEffect.currentMatchNum = 23;
		TransitionEffect._inst.matchDescriptionTitle.text="MATCH 23 - Sharjah 2000";
		TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_4_description")[22].ToString();
		// Nothing is returned, so the caller learns the selection only through the fields just
		// written on TransitionEffect.
		TransitionEffect._inst.Open_description_screen ();
	}
}

/*
 * Handles the six match buttons of level 6. Each public method loads the chosen match into the
 * shared TransitionEffect instance and then opens its description screen. Every method sets the
 * challenge index, level and match number before calling Open_description_screen, so those values
 * are already in place when the screen opens. The description text is read again on every click
 * from the string array stored under "level_6_description".
 */
using UnityEngine;

public class Challange_level_6 : MonoBehaviour {

    //link to the Instance 
    public static Challange_level_6 _inst;

    // Assign the instance
    void Awake()
    {
        // Only the first instance to wake becomes _inst, and a later copy leaves the existing
        // reference in place. _inst stays null until some Awake has run.
        if(_inst==null)
            _inst = this;
    }

    public void Challenge_1()
    {
        // Challenge_Number counts from zero while currentMatchNum counts from one, so match 1 uses
        // index 0. The same zero-based index selects the description entry below.
        TransitionEffect._inst.Challenge_Number = 0;
        TransitionEffect.currentLvlNum = 6; 
        TransitionEffect.currentMatchNum = 1;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 1 - Sydney 1992";
        // The stored array must hold at least six entries, because Challenge_6 reads index 5; a
        // shorter array makes this indexing throw.
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[0].ToString();
        TransitionEffect._inst.Open_description_screen();
    }

    public void Challenge_2()
    {
        TransitionEffect._inst.Challenge_Number = 1;
        TransitionEffect.currentLvlNum = 6;
        TransitionEffect.currentMatchNum = 2;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 2 - Bangalore 1996";
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[1].ToString();
        TransitionEffect._inst.Open_description_screen();
    }

    public void Challenge_3()
    {
        TransitionEffect._inst.Challenge_Number = 2;
        TransitionEffect.currentLvlNum = 6;
        TransitionEffect.currentMatchNum = 3;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 3 - Old Trafford 1999";
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[2].ToString();
        TransitionEffect._inst.Open_description_screen();
    }

    public void Challenge_4()
    {
        TransitionEffect._inst.Challenge_Number = 3;
        TransitionEffect.currentLvlNum = 6;
        TransitionEffect.currentMatchNum = 4;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 4 - Centurion 2003";
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[3].ToString();
        TransitionEffect._inst.Open_description_screen();
    }

    public void Challenge_5()
    {
        TransitionEffect._inst.Challenge_Number = 4;
        TransitionEffect.currentLvlNum = 6;
        TransitionEffect.currentMatchNum = 5;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 5 - Mohali 2011";
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[4].ToString();
        TransitionEffect._inst.Open_description_screen();
    }

    public void Challenge_6()
    {
        TransitionEffect._inst.Challenge_Number = 5;
        TransitionEffect.currentLvlNum = 6;
        TransitionEffect.currentMatchNum = 6;

        TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 6 - Adelaide 2015";
        TransitionEffect._inst.matchDescription.text = PlayerPrefsX.GetStringArray("level_6_description")[5].ToString();
        TransitionEffect._inst.Open_description_screen();
    }
}

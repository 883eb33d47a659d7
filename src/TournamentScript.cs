/*
 * Routes tournament actions to one of four sibling components on this GameObject. The chosen
 * component is the Tournament1Script, Tournament2Script, Tournament3Script or Tournament4Script1
 * whose name matches a tournament string. Most actions choose by GameConstants.currentTournament,
 * while resuming chooses by the "Tournament in Progress" PlayerPrefs value that newGame writes.
 * The class also keeps static round, match and team counters. Shared helpers shuffle team lists
 * into PlayerPrefs, copy temporary player profiles over the saved ones, and map team names to flag
 * sprites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class TournamentScript : MonoBehaviour
{
    private bool isgroup1Selected = true;
    protected bool isPlayerTeamSelected;
    public ToggleGroup orignalToggleGroup;
    public ToggleGroup tempToggleGroup1;
    public ToggleGroup tempToggleGroup2;
    public ToggleGroup tempToggleGroup3;
    /// <summary>
    /// Plain statics: they start at 1 when the class loads and are not saved between sessions.
    /// </summary>
    public static int currentRound = 1;
    /// <summary>
    /// Read and written straight through PlayerPrefs on every access, so the value survives
    /// restarts and reads as 0 until first set.
    /// </summary>
    public static int currentTeam { get { return PlayerPrefs.GetInt("currentTeam"); } set { PlayerPrefs.SetInt("currentTeam", value); } }
    public static int currentMatch = 1;
    protected PlayerSelectionScript playerselectionscript;
    protected MenuVisibilityScript menuvisibilityscript;
    protected OpponentResultsScript opponentresultsscript;
    public Text opponentscoreText;
    protected SetImageScript setimageScript;
    public Sprite[] flags = new Sprite[14];
    public Sprite[] teamFlag = new Sprite[8];
    private Tournament2Script _tournament2Script;
    private Tournament1Script _tournament1Script;
    private Tournament3Script _tournament3Script;
    private Tournament4Script1 _tournament4Script;
    public static TournamentScript _inst;

    /// <summary>
    /// Clears _inst before the check, so the check always passes and the most recent Awake wins.
    /// </summary>
    private void Awake()
    {
        _inst = null;
        if (_inst == null)
        {
            _inst = this;
        }
    }

    // Use this for initialization
    private void Start()
    {
        _tournament2Script = GetComponent<Tournament2Script>();
        _tournament1Script = GetComponent<Tournament1Script>();
        _tournament3Script = GetComponent<Tournament3Script>();
        _tournament4Script = GetComponent<Tournament4Script1>();
    }

    public virtual void playerTeam(int teamNo)
    {
    }

    /// <summary>
    /// Separate ifs with exact string matches; a tournament name other than "Tournament1" to
    /// "Tournament4" does nothing.
    /// </summary>
    public virtual void continueClicked()
    {
        if (GameConstants.currentTournament == "Tournament1")
        {
            _tournament1Script.continueClicked();
        }

        if (GameConstants.currentTournament == "Tournament2")
        {
            _tournament2Script.continueClicked();
        }

        if (GameConstants.currentTournament == "Tournament3")
        {
            _tournament3Script.continueClicked();
        }
        if (GameConstants.currentTournament == "Tournament4")
        {
            _tournament4Script.continueClicked();
        }
    }

    public virtual void selectOpponent()
    {
        GameConstants.currentScreen = ScreensEnum.OpponentSelectionScreen; // Overwriting while loading back to tournament screen from menu screen
    }

    /// <summary>
    /// Saves SelectedTournament as the tournament in progress before dispatching, which is the key
    /// loadExistingGame reads later. The dispatch itself uses currentTournament, so the two strings
    /// are expected to agree.
    /// </summary>
    public virtual void newGame()
    {
        PlayerPrefs.SetString("Tournament in Progress", PlayerPrefs.GetString("SelectedTournament"));
        if (GameConstants.currentTournament == "Tournament1")
        {
            _tournament1Script.newGame();
        }
        if (GameConstants.currentTournament == "Tournament2")
        {
            _tournament2Script.newGame();
        }
        if (GameConstants.currentTournament == "Tournament3")
        {
            _tournament3Script.newGame();
        }
        if (GameConstants.currentTournament == "Tournament4")
        {
            _tournament4Script.newGame();
        }
    }

    /// <summary>
    /// Only Tournament1 has a reset call of its own; Tournament2 to Tournament4 are sent to their
    /// newGame instead.
    /// </summary>
    public virtual void resetEverything()
    {
        if (GameConstants.currentTournament == "Tournament1")
        {
            _tournament1Script.resetEverything();
        }

        if (GameConstants.currentTournament == "Tournament2")
        {
            _tournament2Script.newGame();
        }
        if (GameConstants.currentTournament == "Tournament3")
        {
            _tournament3Script.newGame();
        }
        if (GameConstants.currentTournament == "Tournament4")
        {
            _tournament4Script.newGame();
        }
    }

    /// <summary>
    /// Looks up the components again on each call instead of relying on Start, so a call from
    /// another script still reaches them. GameObject.Find requires an active object named
    /// MenuScreenScript, otherwise GetComponent is called on null.
    /// </summary>
    public virtual void nextOpponent()
    {
        menuvisibilityscript = GameObject.Find("MenuScreenScript").GetComponent<MenuVisibilityScript>();
        _tournament2Script = GetComponent<Tournament2Script>();
        _tournament1Script = GetComponent<Tournament1Script>();
        _tournament3Script = GetComponent<Tournament3Script>();
        _tournament4Script = GetComponent<Tournament4Script1>();
        if (GameConstants.currentTournament == "Tournament1")
        {
            _tournament1Script.nextOpponent();
        }

        if (GameConstants.currentTournament == "Tournament2")
        {
            _tournament2Script.nextOpponent();
        }

        if (GameConstants.currentTournament == "Tournament3")
        {
            _tournament3Script.nextOpponent();
        }
        if (GameConstants.currentTournament == "Tournament4")
        {
            _tournament4Script.nextOpponent();
        }
    }

    /// <summary>
    /// Clears isNextOpponentRan first. It then chooses by the saved PlayerPrefs string instead of
    /// currentTournament, so a resumed session opens the tournament that newGame recorded.
    /// </summary>
    public virtual void loadExistingGame()
    {
        GameConstants.isNextOpponentRan = false;
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
        {
            _tournament1Script = GetComponent<Tournament1Script>();
            _tournament1Script.loadExistingGame();
        }
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
        {
            _tournament2Script = GetComponent<Tournament2Script>();
            _tournament2Script.loadExistingGame();
        }
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
        {
            _tournament3Script = GetComponent<Tournament3Script>();
            _tournament3Script.loadExistingGame();
        }
        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
        {
            _tournament4Script = GetComponent<Tournament4Script1>();
            _tournament4Script.loadExistingGame();
        }
    }

    /// <summary>
    /// Keys are built from the PlayerTeam name. For example, with PlayerTeam "India",
    /// "India_PlayersTemp" is copied onto "India_Players", and the same is done for type, batting
    /// style and skill index.
    /// </summary>
    public virtual void assignPlayerProfile()
    {
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players",
            PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayersTemp")); // Assigning temp playerprofile to original playerprofile in playerprefs (Difference is that temp profiles gets their values while dragndrop, so that old profile values will not change)
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType",
            PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerTypeTemp")); // Assigning type
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle",
            PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyleTemp")); // Assigning BattingStyle
        PlayerPrefsX.SetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex",
            PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndexTemp")); // Assigning SkillIndex


        // Just reflecting the values to playerprofile script to reflect the values by setting the playerprefsx
        string[] playersTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_Players", playersTemp);
        playersTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_PlayerType", playersTemp);
        playersTemp = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle");
        PlayerPrefsX.SetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_BattingStyle", playersTemp);
        int[] skillIndexTemp = PlayerPrefsX.GetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex");
        PlayerPrefsX.SetIntArray(PlayerPrefs.GetString("PlayerTeam") + "_SkillIndex", skillIndexTemp);
    }

    /// <summary>
    /// List.Remove drops only the first matching entry and leaves the list unchanged if the entry
    /// is absent. The loop is a Fisher–Yates shuffle. Random.Range(int, int) excludes its upper
    /// bound, so each swap index lies in [i, Count-1]. The caller's array is not modified; only
    /// PlayerPrefs is written.
    /// </summary>
    public void removeEntry(string[] array, string entry)
    {
        //convert to list
        var list = new List<string>(array);

        //remove the entry here
        list.Remove(entry);

        //randomize the rest of the entries in list which is placed in array
        for (var i = 0; i < list.Count; i++)
        {
            var temp = list[i];
            var randomIndex = UnityEngine.Random.Range(i, list.Count);
            list[i] = list[randomIndex];
            list[randomIndex] = temp;
        }
        //convert to array
        array = list.ToArray();
        PlayerPrefsX.SetStringArray("Current Tournament Teams", array);
    }

    /// <summary>
    /// Same removal as removeEntry but without the shuffle. For example, ["A","B","C"] minus "B"
    /// saves ["A","C"] in that order.
    /// </summary>
    public void removeEntry1(string[] array, string entry)
    {
        //convert to list
        var list = new List<string>(array);
        list.Remove(entry);
        //convert to array
        array = list.ToArray();
        PlayerPrefsX.SetStringArray("Current Tournament Teams", array);
    }

    /// <summary>
    /// Returns a shuffled copy and leaves the passed array's contents untouched; an empty input
    /// returns an empty array.
    /// </summary>
    public string[] randomizeGroups(string[] array)
    {
        var list = new List<string>(array);

        for (var i = 0; i < list.Count; i++)
        {
            var temp = list[i];
            var randomIndex = UnityEngine.Random.Range(i, list.Count);
            list[i] = list[randomIndex];
            list[randomIndex] = temp;
        }
        //convert to array
        array = list.ToArray();
        return array;
    }

    public virtual void setPlayerTeam() // Overriding while loading back to tournament screen
    {
    }

    public virtual void setAllTournamentPlayerPrefs()
    {
    }

    /// <summary>
    /// Position in this list is the index into flags, so flags must hold 14 sprites in the same
    /// order. For example, "India" is at index 4 and returns flags[4]. Matching is exact and
    /// case-sensitive.
    /// </summary>
    public Sprite setCountryFlag(string team)
    {
        var countries = new[]
        {
            "Afghanistan", "Australia", "Bangladesh", "England", "India", "Ireland",
            "New Zealand", "Pakistan", "South Africa",
            "Scotland", "Sri Lanka", "U.A.E", "West Indies", "Zimbabwe"
        };
        for (var i = 0; i < 14; i++)
        {
            if (countries[i] == team)
            {
                return flags[i];
            }
        }
        return null;
    } // searches for the index of the team and the flag at that index is returned

    /// <summary>
    /// Same lookup over the eight league names, for example "Punjab Lions" returns teamFlag[6]; an
    /// unknown name returns null.
    /// </summary>
    public Sprite setTeamFlag(string team)
    {
        var teams = new[]
        {
            "Bangalore Blasters", "Delhi Fighters", "Chennai Strikers", "Kolkata Wildcats", "Mumbai Champions",
            "Rajasthan Warriors",
            "Punjab Lions", "Hyderabad Heroes"
        };
        for (var i = 0; i < 8; i++)
        {
            if (teams[i] == team)
            {
                return teamFlag[i];
            }
        }
        return null;
    }
}

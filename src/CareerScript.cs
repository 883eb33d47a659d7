/*
 * Keeps the player's career statistics and a set of per-screen counters in PlayerPrefs, and shows
 * the statistics on a profile panel. Each static property maps one int to a fixed PlayerPrefs key.
 * Reading returns the stored value, or 0 when the key has never been set. Writing stores the value
 * and calls PlayerPrefs.Save at once. The instance method init reads the same properties, plus two
 * string preferences, and copies them into the linked Text fields, so every label must be assigned
 * before it runs.
 */
using UnityEngine;
using UnityEngine.UI;


public class CareerScript : MonoBehaviour {

    /// <summary>
    /// These labels are written by init; each one must be linked in the Inspector, because init
    /// assigns to all of them without checking.
    /// </summary>
    public Text playerName,
                battingStyle,

                profileMatchesPlayedText,
                profileMatchesWonText,
                profileTrophiesWonText,
                profileHighestScoreText,
                profileSixesHitText,
                WinStreakText;

    public RawImage playerImage;

    
    /// <summary>
    /// Refreshes the panel from storage on each call, so it shows whatever the static setters last
    /// saved. The name is upper-cased and the batting style gets a suffix: a stored style of
    /// "Right" displays as "Right Handed Batsman".
    /// </summary>
    public void init() 
    {
        playerName.text     = PlayerPrefs.GetString ("Player Profile Name").ToUpper();
        battingStyle.text   = PlayerPrefs.GetString ("Player Batting Style") + " Handed Batsman";

        profileMatchesPlayedText.text = profileMatchesPlayed.ToString();
        profileMatchesWonText.text = profileMatchesWon.ToString();
        profileTrophiesWonText.text = profileTrophiesWon.ToString();
        profileHighestScoreText.text = profileHighestScore.ToString();
        profileSixesHitText.text = profileSixesHit.ToString();
        // The win-streak label shows WinStreakForLeaderBoard, which is stored under its own key,
        // not WinStreak.
        WinStreakText.text = WinStreakForLeaderBoard.ToString();
    }
    
    /// <summary>
    /// Reads and writes go straight to PlayerPrefs, so the value is shared by every caller and
    /// survives restarts. Writing profileMatchesPlayed++ does a read, then a write and a save.
    /// </summary>
    public static int profileMatchesPlayed
    {
        set
        {
            PlayerPrefs.SetInt("profileMatchesPlayed", value);
            // Save runs on every set and writes to storage immediately, so a run of updates costs
            // one write each.
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("profileMatchesPlayed");
        }
    }
    
    public static int profileMatchesWon 
    {
        set
        {
            PlayerPrefs.SetInt("profileMatchesWon", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("profileMatchesWon");
        }
    }
    
    public static int profileTrophiesWon
    {
        set
        {
            PlayerPrefs.SetInt("profileTrophiesWon", value);
            PlayerPrefs.Save();
        }
        get
        {
            // Passing 0 gives the same result as the one-argument GetInt used by the other
            // getters, which also returns 0 for a missing key.
            return PlayerPrefs.GetInt("profileTrophiesWon", 0);
        }
    }
    
    public static int profileHighestScore
    {
        set
        {
            PlayerPrefs.SetInt("profileHighestScore", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("profileHighestScore");
        }
    }
    
    public static int profileSixesHit
    {
        set
        {
            PlayerPrefs.SetInt("profileSixesHit", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("profileSixesHit");
        }
    }
    
    /// <summary>
    /// Kept apart from WinStreakForLeaderBoard; setting one never changes the other.
    /// </summary>
    public static int WinStreak
    {
        set
        {
            PlayerPrefs.SetInt("WinStreak", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("WinStreak");
        }
    }
    
    public static int WinStreakForLeaderBoard
    {
        set
        {
            PlayerPrefs.SetInt("WinStreakForLeaderBoard", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("WinStreakForLeaderBoard");
        }
    }
    
    public static int LoseAllOut
    {
        set
        {
            PlayerPrefs.SetInt("LoseAllOut", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("LoseAllOut");
        }
    }
    
    public static int LoseOverExhausted
    {
        set
        {
            PlayerPrefs.SetInt("LoseOverExhausted", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("LoseOverExhausted");
        }
    }
  
    /// <summary>
    /// The remaining properties use the same get, set and save pattern, each behind its own key,
    /// and hold counters whose meaning comes from their callers.
    /// </summary>
    public static int ShopFromEndSceen
    {
        set
        {
            PlayerPrefs.SetInt("ShopFromEndSceen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("ShopFromEndSceen");
        }
    }
    
    public static int ShopFromPauseScreen
    {
        set
        {
            PlayerPrefs.SetInt("ShopFromPauseScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("ShopFromPauseScreen");
        }
    }
    
    public static int ShopFromPowerShotExhaust
    {
        set
        {
            PlayerPrefs.SetInt("ShopFromPowerShotExhaust", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("ShopFromPowerShotExhaust");
        }
    }
    
    public static int MoreFromSettingsScreen
    {
        set
        {
            PlayerPrefs.SetInt("MoreFromEndScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("MoreFromEndScreen");
        }
    }
    
    public static int MoreFromPauseScreen
    {
        set
        {
            PlayerPrefs.SetInt("MoreFromPauseScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("MoreFromPauseScreen");
        }
    }

    /// <summary>
    /// ON and OFF for each screen are separate keys, so nothing here stops both from being non-zero
    /// at once.
    /// </summary>
    public static int SoundONInIntroScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundONInIntroScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundONInIntroScreen");
        }
    }
    
    public static int SoundONInPauseScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundONInPauseScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundONInPauseScreen");
        }
    }
    
    public static int SoundONInEndScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundONInEndScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundONInEndScreen");
        }
    }
    
    public static int SoundOFFInIntroScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundOFFInIntroScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundOFFInIntroScreen");
        }
    }
    
    public static int SoundOFFInPauseScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundOFFInPauseScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundOFFInPauseScreen");
        }
    }
    
    public static int SoundOFFInEndScreen
    {
        set
        {
            PlayerPrefs.SetInt("SoundOFFInEndScreen", value);
            PlayerPrefs.Save();
        }
        get
        {
            return PlayerPrefs.GetInt("SoundOFFInEndScreen");
        }
    }


}

/*
 * Picks the opponent's target score for the current tournament match and applies reductions from
 * in-game boosts. Start seeds two persisted nine-entry limit tables. GenerateScore calls
 * decideLimits, which picks a range from the saved tournament name, the round and the matches
 * played. GenerateScore then draws a random score, replaces it after losses, floors it at 30 and
 * stores it in static fields. activeCheats later lowers that stored score, keeping a base value in
 * originalScore between calls.
 */
using UnityEngine;

public class ScoreGeneratorScript : MonoBehaviour
{

    /// <summary>
    /// Range for the random draw, rewritten by decideLimits; when no branch matches, they keep
    /// their last or Inspector values.
    /// </summary>
    public int upperLimit;
    public int lowerLimit;
    public int finalScore;

    /// <summary>
    /// Static copy of the last generated score; activeCheats lowers this field in place.
    /// </summary>
    public static int opponentScore;
    /// <summary>
    /// Base score for the bookie cut when the bowling coach is on; set by GenerateScore and by the
    /// coach cut.
    /// </summary>
    static int originalScore;

    public static int matchNumber;

    public int Dynamic_upper_limit;
    public int Dynamic_lower_limit;





    public string[] tourney = { "Tournament1", "Tournament2", "Tournament3" };

    /// <summary>
    /// The first instance to wake becomes the shared one; later instances leave it unchanged.
    /// </summary>
    public static ScoreGeneratorScript _inst;


    void Awake()
    {
        if (_inst == null)
        {
            _inst = this;
        }
    }

	void Start ()
    {
		// The target limits of each tournament's rounds (T1 league, final; T2 rounds 1, 2, final; T3 rounds 1, 2, 3, final)
		if (PlayerPrefsX.GetIntArray("Tournament_upperlimit").Length == 0)
		{
			// The index layout matches decideLimits: 0-1 for Tournament1, 2-4 for Tournament2, 5-8
			// for Tournament3. Both tables are written only when the upper one is empty, so saved
			// values are kept.
			PlayerPrefsX.SetIntArray("Tournament_upperlimit", new int[] { 55, 85, 60, 100, 115, 65, 120, 160, 175 });
			PlayerPrefsX.SetIntArray("Tournament_lowerlimit", new int[] { 45, 75, 50, 90, 105, 55, 110, 150, 165 });
		}
	}

    public int GenerateScore()
    {
        decideLimits();

        // Integer Random.Range excludes the upper bound, so a 45 to 55 range draws 45 to 54.
        int opponentScore = UnityEngine.Random.Range(lowerLimit, upperLimit);

        // After losses the draw is replaced: a stored score of 80 with loseCount 2 gives 80 - 14 =
        // 66.
        if (GameConstants.loseCount != 0)
            opponentScore = GameConstants.storedOpponentScore - (GameConstants.loseCount * 7);

        // Floor of 30, also applied after activeCheats; a stored 40 with 2 losses gives 26, which
        // is raised to 30.
        if (opponentScore < 30)
            opponentScore = 30;

        // The local shadows the static field, so the result is copied out here. It is also copied
        // into originalScore as the base for activeCheats.
        ScoreGeneratorScript.opponentScore = opponentScore;
        originalScore = opponentScore;

        return opponentScore;
    }

    public static void activeCheats()
    {
        {
            // The bookie cut runs once, while BookieCount is below 1, and takes 30% rounded up: 65
            // becomes 65 - 20 = 45.
            if (GameConstants.BookieCount < 1 && GameConstants.isBookieOn)
            {
                GameConstants.BookieCount += 1;
                int reduce;

                //if bowling attack is off
                if (!GameConstants.isBowlingCoachOn)
                {
                    reduce = Mathf.CeilToInt(0.3f * opponentScore);
                    opponentScore -= reduce;
                }
                else
                {
                    reduce = Mathf.CeilToInt(0.3f * originalScore);
                    originalScore -= reduce;
                    opponentScore = originalScore;
                }
            }

            // The coach cut runs on each call while the bookie is off, saving the pre-cut score
            // first: 64 becomes 64 - 13 = 51.
            if (GameConstants.isBowlingCoachOn && !GameConstants.isBookieOn)
            {
                int reduce = Mathf.CeilToInt(0.2f * opponentScore);
                originalScore = opponentScore;
                opponentScore -= reduce;
            }

            if (opponentScore < 30)
                opponentScore = 30;
        }
    }


	/// <summary>
	/// Selects the range from the tournament name in PlayerPrefs. Non-final rounds add
	/// matchesPlayed times 5 (Tournament1 and 2) or times 10 (Tournament3 and 4) to the bases;
	/// finals use the base alone. The checks are separate ifs, so isFinal overwrites any round
	/// range set just before it.
	/// </summary>
	private void decideLimits ()
	{
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
            {


                #region opponent emulates

                if (GameConstants.currentRound == 1)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[0];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[0];

                    // With the default tables, round 1 after 3 matches gives a range of 60 to 70.
                    upperLimit = GameConstants.matchesPlayed * 5 + Dynamic_upper_limit;
                    lowerLimit = GameConstants.matchesPlayed * 5 + Dynamic_lower_limit;
                }

                if (GameConstants.isFinal || GameConstants.currentRound == 2)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[1];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[1];

                    upperLimit = Dynamic_upper_limit;
                    lowerLimit = Dynamic_lower_limit;
                }

                #endregion

            }
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
            {

                #region opponent emulates

                if (GameConstants.currentRound == 1)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[2];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[2];

                    upperLimit = GameConstants.matchesPlayed * 5 + Dynamic_upper_limit;
                    lowerLimit = GameConstants.matchesPlayed * 5 + Dynamic_lower_limit;
                }

                if (GameConstants.currentRound == 2)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[3];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[3];

                    upperLimit = GameConstants.matchesPlayed * 5 + Dynamic_upper_limit;
                    lowerLimit = GameConstants.matchesPlayed * 5 + Dynamic_lower_limit;
                }

                if (GameConstants.isFinal || GameConstants.currentRound == 3)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[4];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[4];

                    upperLimit = Dynamic_upper_limit;
                    lowerLimit = Dynamic_lower_limit;
                }

                #endregion

            }
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
            {
                #region opponent emulates

                if (GameConstants.currentRound == 1)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[5];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[5];

                    upperLimit = (GameConstants.matchesPlayed * 10) + Dynamic_upper_limit;
                    lowerLimit = (GameConstants.matchesPlayed * 10) + Dynamic_lower_limit;
                }

                if (GameConstants.currentRound == 2)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[6];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[6];

                    // With the defaults, round 2 after 2 matches gives a range of 130 to 140.
                    upperLimit = (GameConstants.matchesPlayed * 10) + Dynamic_upper_limit;
                    lowerLimit = (GameConstants.matchesPlayed * 10) + Dynamic_lower_limit;
                }

                if (GameConstants.currentRound == 3)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[7];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[7];

                    upperLimit = (GameConstants.matchesPlayed * 10) + Dynamic_upper_limit;
                    lowerLimit = (GameConstants.matchesPlayed * 10) + Dynamic_lower_limit;
                }

                if (GameConstants.isFinal || GameConstants.currentRound == 4)
                {
                    Dynamic_upper_limit = PlayerPrefsX.GetIntArray("Tournament_upperlimit")[8];

                    Dynamic_lower_limit = PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[8];

                    upperLimit = Dynamic_upper_limit;
                    lowerLimit = Dynamic_lower_limit;
                }
                #endregion

            }
            // Tournament4 has no stored table. Its bases are fixed here, and its final is always
            // 175 to 185.
            if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
            {
                #region opponent emulates

                if (GameConstants.currentRound == 1)
                {					
                    upperLimit = (GameConstants.matchesPlayed * 10) + 55;
                    lowerLimit = (GameConstants.matchesPlayed * 10) + 45;
                }

                if (GameConstants.currentRound == 2)
                {					
                    upperLimit = (GameConstants.matchesPlayed * 10) + 75;
                    lowerLimit = (GameConstants.matchesPlayed  * 10) + 65;
                }

                if (GameConstants.currentRound == 3)
                {					
                    upperLimit = (GameConstants.matchesPlayed * 10) + 175;
                    lowerLimit = (GameConstants.matchesPlayed * 10) + 165;
                }

                if (GameConstants.isFinal || GameConstants.currentRound == 4)
                {					
                    upperLimit = 185;
                    lowerLimit = 175;
                }



                #endregion

            }

        }

}

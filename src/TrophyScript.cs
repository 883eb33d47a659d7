/*
 * Shows one of two trophy objects for each of four tournaments, based on its "TournamentN
 * Unlocked" PlayerPrefs value. A value of exactly 2 shows the slot at index 3, 4, 5 or 7; any
 * other value, including an unset key (0), shows 0, 1, 2 or 6 instead. All eight slots are hidden
 * first, so exactly one object per pair ends up active.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrophyScript : MonoBehaviour
{
    /// <summary>
    /// Must hold eight assigned objects, because each index from 0 to 7 is used.
    /// </summary>
    public GameObject[] trophies = new GameObject[8];

    public void lockUnlockTrophies()
    {

        for (var i = 0; i < 8; i++)
        {
            trophies[i].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Tournament1 Unlocked") == 2)
        {
            trophies[3].SetActive(true);
            trophies[0].SetActive(false);
        }
        else
        {
            trophies[3].SetActive(false);
            trophies[0].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Tournament2 Unlocked") == 2)
        {
            trophies[4].SetActive(true);
            trophies[1].SetActive(false);
        }
        else
        {
            trophies[4].SetActive(false);
            trophies[1].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Tournament3 Unlocked") == 2)
        {
            trophies[5].SetActive(true);
            trophies[2].SetActive(false);
        }
        else
        {
            trophies[5].SetActive(false);
            trophies[2].SetActive(true);

        }
        if (PlayerPrefs.GetInt("Tournament4 Unlocked") == 2)
        {
            trophies[7].SetActive(true);
            trophies[6].SetActive(false);
        }
        else
        {
            trophies[7].SetActive(false);
            trophies[6].SetActive(true);
        }
    }
}

/*
 * Each time it is enabled, sets its Text to the coin reward for the current tournament round,
 * chosen by the "Tournament in Progress" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinEarnScript : MonoBehaviour {

    private Text playerText;
	// Use this for initialization
	void Start () {
        playerText = GetComponent<Text>();
	}


    void OnEnable()
    {
        // Fetched again here because OnEnable runs before Start.
        playerText = GetComponent<Text>();


        if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament1")
        {
            if (GameConstants.currentRound == 1)                playerText.text = "Coins Earned : + 750 coins";
            // The checks run in order and later ones overwrite earlier ones, so isFinal wins over
            // the round number. With no matching tournament the text is left unchanged. For
            // example, Tournament3, round 2, not final shows "+ 1250 coins".
            if (GameConstants.isFinal)                          playerText.text = "Coins Earned : + 1750 coins";
        }

        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
        {
            if (GameConstants.currentRound == 1) playerText.text = "Coins Earned : + 750 coins";
            if (GameConstants.currentRound == 2) playerText.text = "Coins Earned : + 1250 coins";
            if (GameConstants.isFinal) playerText.text = "Coins Earned : + 1750 coins";
        }

        if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
        {
            if (GameConstants.currentRound == 1) playerText.text = "Coins Earned : + 750 coins";
            if (GameConstants.currentRound == 2) playerText.text = "Coins Earned : + 1250 coins";
            if (GameConstants.currentRound == 3) playerText.text = "Coins Earned : + 1750 coins";
            if (GameConstants.isFinal) playerText.text = "Coins Earned : + 2750 coins";
        }
    }

}

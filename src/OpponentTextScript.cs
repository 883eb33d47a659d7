using UnityEngine;
using UnityEngine.UI;

public class OpponentTextScript : MonoBehaviour {

    public static bool callEnable = false;
    int shownScore;

    // The pre-match target label: shown with the target, and again when a tournament sets callEnable or the coaches and bookie lower it
    void OnEnable()
    {
        shownScore = ScoreGeneratorScript.opponentScore;
        GetComponent<Text>().text = "Target Score : " + shownScore + " runs in 10 overs";
    }

    void Update()
    {
        if (callEnable || shownScore != ScoreGeneratorScript.opponentScore)
        {
            OnEnable();
            callEnable = false;
        }
    }
}

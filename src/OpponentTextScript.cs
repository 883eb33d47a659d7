using UnityEngine;
using UnityEngine.UI;

public class OpponentTextScript : MonoBehaviour {

    public static bool callEnable = false;

    void Update()
    {
        if (callEnable)
        {
            GetComponent<Text>().text = "Target Score : " + ScoreGeneratorScript.opponentScore + " runs in 10 overs";
            callEnable = false;
        }
    }
}

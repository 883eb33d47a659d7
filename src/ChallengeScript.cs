/*
 * Fills the challenge list from progress stored in PlayerPrefs and starts the chosen challenge.
 * Challenge N uses the key "ChallengeN", which holds 0 when never set, 1 once unlocked and 2 when
 * done. OnEnable redraws the 20 rows each time the list is shown. startChallenge sets the static
 * currentChallenge, which ChallengeManagerScript reads during the match.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengeScript : MonoBehaviour {
    
    public Button[] playBtns;
    public Toggle[] challengeToggle;
    public int challengeCounter;

    public static int currentChallenge = 0;

    public MenuVisibilityScript menuvisibilityscript;

    void OnEnable()
    {
        // Challenge 1 is raised to 1 unless it is already done.
        if (PlayerPrefs.GetInt("Challenge1") != 2)
        {
            PlayerPrefs.SetInt("Challenge1", 1);
        }

        if(!GameConstants.isChallengesCompleted)
        {
            challengeCounter = 0;
            // Rows 0 to 19 map to keys Challenge1 to Challenge20, so playBtns and challengeToggle
            // need at least 20 entries each. Rows that are done are disabled and labelled DONE,
            // and the global completed flag is set once 20 are counted.
            for(int i=0;i<=19;i++)
            {
                playBtns[i].image.color = Color.white;
                playBtns[i].enabled = true;
                playBtns[i].GetComponentInChildren<Text>().text = "PLAY";
                int isplayed = PlayerPrefs.GetInt("Challenge"+(i+1),0);
                if(isplayed == 2)
                {
                    challengeCounter += 1;
                    playBtns[i].image.color = Color.white;
                    playBtns[i].enabled = false;
                    playBtns[i].GetComponentInChildren<Text>().text = "DONE";
                    challengeToggle[i].isOn = true;
                    if(challengeCounter >= 20)
                        GameConstants.isChallengesCompleted = true;
                }
            }
        }
        else
        {
            // After all challenges are completed, every button is enabled again as PLAY, so any
            // challenge can be replayed.
            for(int i=0;i<=19;i++)
            {
                playBtns[i].image.color = Color.white;
                playBtns[i].enabled = true;
                playBtns[i].GetComponentInChildren<Text>().text = "PLAY";
            }
        }
    }

    public void startChallenge(int challengeNo)
    {
        //challengeNo = -1 then Its From Net Practice
        //challengeNo == any numeric from listing of Challenge 

        if (challengeNo == -1)
        {
            // -1 moves to the challenge after the current one, for example from 4 to 5.
            currentChallenge = currentChallenge + 1;
        }
        else
        {
            currentChallenge = challengeNo;
        }

        string challengeName = GameConstants.challengeName(currentChallenge);
        GameConstants.isNetPractice = true;
        GameConstants.isNormalMode = true;

       menuvisibilityscript.LoadMatchScreen();

    }

}

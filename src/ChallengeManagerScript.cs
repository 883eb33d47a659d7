/*
 * Applies the ball-by-ball rules of the numbered practice challenges during a match and settles
 * each attempt as won or lost. The match calls checkChallenge with the runs off each delivery.
 * That call advances the overs label, then branches on ChallengeScript.currentChallenge and
 * updates the private tallies score, runCounter and balls. Reaching a target calls
 * unlockNextChallenge, which records progress in PlayerPrefs, credits rewards and loads the menu.
 * Running out of deliveries calls showChallengePopup, which passes the loss to MatchManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ChallengeManagerScript : MonoBehaviour {
    
    public GameObject challengePopUp;
    /// <summary>
    /// score sums runs, runCounter counts qualifying deliveries and balls counts deliveries. A win
    /// never clears them, and only challenges 3, 4, 8 and 14 clear one of them on a loss.
    /// </summary>
    int score, runCounter, balls;


    /// <summary>
    /// Static so the menu scene can read the result after the scene change: it is set to true on a
    /// win and false on a loss.
    /// </summary>
    public static bool isChallengeWon=false;

    public Text challengeText;
    public Text playerOversNetPracticeText;

  // Use this for initialization
    void Start () 
    {
        challengePopUp.SetActive(false);
        playerOversNetPracticeText.text = "0";
	}

    /// <summary>
    /// Loads the Blank scene, sets timeScale back to 1 (a win sets it to 0) and starts the
    /// asynchronous load of InGameScene with the loading screen shown.
    /// </summary>
    public void retryChallenge()
    {
        Application.LoadLevel("Blank");
        Time.timeScale = 1;
        StartCoroutine("StartInGame");
    }

    IEnumerator StartInGame()
    {
        AsyncOperation async = Application.LoadLevelAsync("InGameScene");
        loadingScreen.SetActive(true);

        // Yielding the AsyncOperation suspends the coroutine until InGameScene has finished
        // loading.
        yield return async;
    }

    public void quitChallenge()
    {
        Time.timeScale = 1;
        Application.LoadLevel("MenuScene");
    }

    /// <summary>
    /// Ends the attempt as a loss. It zeroes the bowler's ball and over counters, marks the
    /// challenge as not won and leaves the rest of the loss handling to MatchManager.Lose.
    /// </summary>
    public void showChallengePopup()
    {
        BowlerScript.currentBall = 0;
        BowlerScript.currentOver = 0;
        ChallengeManagerScript.isChallengeWon = false;

         matchmanager.Lose();
    }

    public static int challengeCoinEarned;
    /// <summary>
    /// Marks the current challenge as done (2) and unlocks the next one (1). It then freezes time,
    /// credits coins and power shots through StoreHelper, zeroes the bowler counters and records
    /// the win/lose and match screens as current and previous. Finally it keeps the coin amount in
    /// challengeCoinEarned and loads MenuScene.
    /// </summary>
    public void unlockNextChallenge(int coins_awarded,int powershots_awarded)
    {
        Time.timeScale = 0;
        coins_awarded = 250;
        PlayerPrefs.SetInt("Challenge" + ChallengeScript.currentChallenge, 2);
        // A challenge that is already done is never downgraded. For example, winning challenge 4
        // sets Challenge4 to 2; Challenge5 becomes 1 if it was 0 or 1, and stays 2 if it was
        // already done.
        if (PlayerPrefs.GetInt("Challenge" + (ChallengeScript.currentChallenge + 1)) != 2)
        {
            PlayerPrefs.SetInt("Challenge" + (ChallengeScript.currentChallenge + 1), 1);
        }

        StoreHelper.totalUserCoins +=coins_awarded;
        StoreHelper.totalPowerShots += powershots_awarded;

        BowlerScript.currentBall = 0;
        BowlerScript.currentOver = 0;
        GameConstants.currentAndPreviousScreen(ScreensEnum.WinLoseScreen,ScreensEnum.MatchScreen);
        ChallengeManagerScript.isChallengeWon = true;

        challengeCoinEarned = coins_awarded;
        
        challengeText.text = "You have successfully completed the Challenge.\n Do you want to Play Again?";
        Application.LoadLevel("MenuScene");
    }

   
    public MatchManager matchmanager;
    public GameObject loadingScreen;
    public int overBall=0;

    public int over=0;
    /// <summary>
    /// Called once per delivery with the runs scored. Each call counts one ball toward the overs
    /// label and toward the active challenge's ball limit.
    /// </summary>
    public void checkChallenge(int runs)
    {
        // Six balls make an over: after the seventh call overBall is 1 and over is 1, so the label
        // reads "1.1".
        overBall++;
        if (overBall == 6)
        {
            over++;
            overBall = 0;
        }
        playerOversNetPracticeText.text = over.ToString() + "." + overBall.ToString();

        switch (ChallengeScript.currentChallenge)
   
        {
            // Challenges 1 and 2 have no ball limit here. The first delivery scoring exactly 4
            // wins challenge 1, and exactly 6 wins challenge 2.
            case 1:

                if (runs == 4)
                    unlockNextChallenge(10,1);

                break;

            case 2:

                if (runs == 6)
                    unlockNextChallenge(10, 1);

                break;

            case 3:

                // The win check runs before balls is incremented, so a target reached on the sixth
                // ball still wins. For example, deliveries of 4 and 6 reach 10 on the second ball.
                score = score + runs;
                if (score >= 10)
                    unlockNextChallenge(10, 1);

                balls++;
                if (score < 10 && balls == 6)
                {
                    score = 0;
                    showChallengePopup();
                }

                break;

            case 4:

                // Fours and sixes both count; six boundaries are needed within 12 balls.
                if (runs == 4 || runs == 6)
                    runCounter++;

                if (runCounter == 6)
                    unlockNextChallenge(10, 1);

                balls++;
                if (runCounter < 6 && balls == 12)
                {
                    showChallengePopup();
                    runCounter = 0;
                }

                break;

            case 5:

                if (runs == 4)
                    runCounter++;

                if (runCounter == 3)
                    unlockNextChallenge(10, 1);

                balls++;
                if (runCounter < 3 && balls == 6)
                {
                    showChallengePopup();
                }

                break;

            case 6:

                if (runs == 6)
                    runCounter++;

                if (runCounter == 3)
                    unlockNextChallenge(20, 2);

                balls++;
                if (runCounter < 3 && balls == 6)
                {
                    showChallengePopup();
                }

                break;

            case 7:

                score = score + runs;
                if (score >= 20)
                    unlockNextChallenge(20, 2);

                balls++;
                if (score < 20 && balls == 6)
                {
                    showChallengePopup();
                }

                break;

            case 8:

                // Every scoring delivery counts, so all 6 balls must score. A single dot ball
                // leaves runCounter below 6 when balls reaches 6, and the attempt is lost.
                if (runs == 0)
                {
                }
                else
                {
                    runCounter++;
                }

                if (runCounter == 6)
                {
                    balls = 0;
                    unlockNextChallenge(20, 2);
                }

                balls++;
                if (runCounter < 6 && balls == 6)
                {
                    runCounter = 0;
                    showChallengePopup();
                }
                break;

            case 9:

                // Runs are ignored here; the challenge is won when the 30th delivery is counted.
                balls++;
                if (balls == 30)
                {
                    unlockNextChallenge(30, 2);
                }

                break;

            case 10:

                if (runs == 4)
                    runCounter++;

                if (runCounter == 6)
                    unlockNextChallenge(30, 2);

                balls++;
                if (runCounter < 6 && balls == 12)
                {
                    showChallengePopup();
                }

                break;

            case 11:

                score = score + runs;
                if (score >= 30)
                    unlockNextChallenge(30, 3);

                balls++;
                if (score < 30 && balls == 12)
                {
                    showChallengePopup();
                }


                break;

            case 12:

                score = score + runs;
                if (score >= 50)
                    unlockNextChallenge(30, 3);

                balls++;
                if (score < 50 && balls == 30)
                {
                    showChallengePopup();
                }



                break;

            case 13:

                score = score + runs;
                if (score >= 100)
                    unlockNextChallenge(30, 3);

                balls++;
                if (score < 100 && balls == 50)
                {
                    showChallengePopup();
                }



                break;

            case 14:

                if (runs == 0)
                {
                }
                else
                {
                    runCounter++;
                }

                if (runCounter == 12)
                {
                    balls = 0;
                    unlockNextChallenge(40, 4);
                }

                balls++;
                if (runCounter < 12 && balls == 12)
                {
                    runCounter = 0;
                    showChallengePopup();
                }

                break;

            case 15:

                if (runs == 6)
                    runCounter++;

                if (runCounter == 6)
                    unlockNextChallenge(40, 4);

                balls++;
                if (runCounter < 6 && balls == 12)
                {
                    showChallengePopup();
                }


                break;

            case 16:

                score = score + runs;
                if (score >= 50)
                    unlockNextChallenge(40, 4);

                balls++;
                if (score < 50 && balls >= 12)
                {
                    showChallengePopup();
                }

                break;

            case 17:

                balls++;
                // Like challenge 9, but the win comes on the 60th delivery.
                if (balls == 60)
                {
                    unlockNextChallenge(40, 4);
                }

                break;

            case 18:

                score = score + runs;
                if (score >= 100)
                    unlockNextChallenge(40, 4);

                balls++;
                if (score < 100 && balls == 36)
                {
                    showChallengePopup();
                }


                break;

            case 19:


                // Challenges 19 and 20 need consecutive boundaries: any other result resets
                // runCounter to 0. There is no ball limit, so the attempt ends here only on a win.
                // For example, 4, 4, 1, 4, 4, 4 wins on the sixth ball.
                if (runs == 4)
                {
                    runCounter++;
                }

                if (runs != 4)
                {
                    runCounter = 0;
                }

                if (runCounter == 3)
                    unlockNextChallenge(20, 6);


                break;

            case 20:

                if (runs == 6)
                {
                    runCounter++;
                }

                if (runs != 6)
                {
                    runCounter = 0;
                }

                if (runCounter == 3)
                    unlockNextChallenge(40, 6);

                break;



        }
    }
}

/*
 * Runs the confirm popup for buying a batting coach (300 coins), a bowling coach (400) or the
 * bookie (500). showPopUp records the option and checks whether that boost is already on and
 * whether the coins are enough. It then shows an okay-only notice, a yes/no question, or closes
 * the popup and sends the player to the coin shop. YesBtnHandler then deducts the cost and sets
 * the GameConstants flag. The costs in both methods must stay the same.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainerPopUpScript : MonoBehaviour
{
    public GameObject battingBtn;
    public GameObject bowlingBtn;
    public GameObject bookieBtn;
    public GameObject popUp;
    public Text displayText;
    public GameObject yesBtn;
    public GameObject noBtn;
    public GameObject okayBtn;
    /// <summary>
    /// Set by showPopUp and read by YesBtnHandler, so a yes press acts on the option most recently
    /// shown.
    /// </summary>
    private string selectedOption;
    private StoreVisibilityScript storevisiblity;

    /// <summary>
    /// Sets isFeedbackOn, which only YesBtnHandler or NoBtnHandler clear again. The popup starts in
    /// yes/no mode and each branch may switch it to okay-only or close it. BookieMain skips the
    /// StoreScript lookup because its low-coin branch loads ShopScene additively instead of calling
    /// showCoinScreen.
    /// </summary>
    public void showPopUp(string btnName)
    {
        GameConstants.isFeedbackOn = true;
        if (btnName != "BookieMain")
        {
            storevisiblity = GameObject.Find("StoreScript").GetComponent<StoreVisibilityScript>();
        }
        popUp.SetActive(true);
        yesBtn.SetActive(true);
        noBtn.SetActive(true);
        okayBtn.SetActive(false);
        selectedOption = btnName;
        if (btnName == "Batting")
        {
            if (!GameConstants.isBattingCoachOn)
            {
                // A balance of exactly 300 is enough; for example, 299 coins closes the popup,
                // sets hasMoney false and opens the coin screen.
                if (StoreHelper.totalUserCoins >= 300)
                {
                    displayText.text = "Are you sure you want to hire a Batting Coach?";
                }
                else
                {
                    popUp.SetActive(false);
                    GameConstants.hasMoney = false;
                    storevisiblity.showCoinScreen();
                }
            }
            else
            {
                // The boost is already on for the next match, so no question is asked and only the
                // okay button remains.
                popUp.SetActive(true);
                yesBtn.SetActive(false);
                noBtn.SetActive(false);
                okayBtn.SetActive(true);
                displayText.text = "Batting coach has been already hired for the next match";
            }
        }
        else if (btnName == "Bowling")
        {
            if (!GameConstants.isBowlingCoachOn)
            {
                if (StoreHelper.totalUserCoins >= 400)
                {
                    displayText.text = "Are you sure you want to hire a Bowling Coach?";
                }
                else
                {
                    GameConstants.hasMoney = false;
                    popUp.SetActive(false);
                    storevisiblity.showCoinScreen();
                }
            }
            else
            {
                popUp.SetActive(true);
                yesBtn.SetActive(false);
                noBtn.SetActive(false);
                okayBtn.SetActive(true);
                displayText.text = "Bowling coach has been already hired for the next match";
            }
        }
        else if (btnName == "Bookie")
        {
            if (!GameConstants.isBookieOn)
            {
                if (StoreHelper.totalUserCoins >= 500)
                {
                    displayText.text = "Are you sure you want to activate Bookie?";
                }
                else
                {                    
                    GameConstants.hasMoney = false;
                    popUp.SetActive(false);
                    storevisiblity.showCoinScreen();
                }
            }
            else
            {
                popUp.SetActive(true);
                yesBtn.SetActive(false);
                noBtn.SetActive(false);
                okayBtn.SetActive(true);
                displayText.text = "Bookie has been already activated for the next match";
            }
        }
        else if (btnName == "BookieMain")
        {
            if (!GameConstants.isBookieOn)
            {
                if (StoreHelper.totalUserCoins >= 500)
                {
                    displayText.text = "Are you sure you want to activate Bookie?";
                }
                else
                {
                    GameConstants.hasMoney = false;
                    popUp.SetActive(false);
                    // These statics are set before the additive load, which lets ShopScene open
                    // directly on its coin screen.
                    StoreVisibilityScript.currentShopScreen = "CoinsScreen";
                    GameConstants.isShopScreenOn = true;
                    Application.LoadLevelAdditive("ShopScene");
                }
            }
            else
            {
                popUp.SetActive(true);
                yesBtn.SetActive(false);
                noBtn.SetActive(false);
                okayBtn.SetActive(true);
                displayText.text = "Bookie has been already activated for the next match";
            }
        }
    }

    /// <summary>
    /// Switches to okay-only mode before the option check. The coins are not checked again here,
    /// since showPopUp only offered yes when the balance was high enough.
    /// </summary>
    public void YesBtnHandler()
    {        
        GameConstants.isFeedbackOn = false;
        popUp.SetActive(true);
        yesBtn.SetActive(false);
        noBtn.SetActive(false);
        okayBtn.SetActive(true);
        if (selectedOption == "Batting")
        {
            // Checking the flag again means a second yes press cannot charge twice. For example,
            // 450 coins minus 400 for the bowling coach leaves 50 coins, which is then passed to
            // CoinScript.CallUpdate.
            if (!GameConstants.isBattingCoachOn)
            {
                displayText.text = "Batting Coach successfully hired for the next match";
                GameConstants.isBattingCoachOn = true;
                StoreHelper.totalUserCoins -= 300;
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
            }
        }
        else if (selectedOption == "Bowling")
        {
            if (!GameConstants.isBowlingCoachOn)
            {
                displayText.text = "Bowling Coach successfully hired for the next match";
                GameConstants.isBowlingCoachOn = true;
                StoreHelper.totalUserCoins -= 400;
                // The bowling and bookie options call ScoreGeneratorScript.activeCheats after
                // setting their flag; the batting coach does not.
                ScoreGeneratorScript.activeCheats();
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
            }
        }
        else if (selectedOption == "Bookie")
        {
            if (!GameConstants.isBookieOn)
            {
                displayText.text = "Bookie's help taken for the next match";
                GameConstants.isBookieOn = true;
                StoreHelper.totalUserCoins -= 500;
                ScoreGeneratorScript.activeCheats();
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
            }
        }
        else if (selectedOption == "BookieMain")
        {
            if (!GameConstants.isBookieOn)
            {
                displayText.text = "Bookie's help taken for the next match";
                GameConstants.isBookieOn = true;
                StoreHelper.totalUserCoins -= 500;
                ScoreGeneratorScript.activeCheats();
                CoinScript.CallUpdate(StoreHelper.totalUserCoins);
            }
        }
    }

    /// <summary>
    /// Closes the popup without charging or changing any flag.
    /// </summary>
    public void NoBtnHandler()
    {
        GameConstants.isFeedbackOn = false;
        popUp.SetActive(false);
    }
}

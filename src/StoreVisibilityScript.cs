/*
 * Switches the shop between the coin, power shot and trainer tabs by hiding every panel and tab
 * marker, then enabling one pair. On Start, the static currentShopScreen string picks the opening
 * tab and is then cleared, so a request applies to a single Start. Update treats Escape as back,
 * and DestroyShop leaves the shop and refreshes the coin and power shot displays.
 */
using UnityEngine;

public class StoreVisibilityScript : MonoBehaviour
{
	public GameObject coinScreen, powershotScreen, trainerScreen;
	public GameObject tab1Object, tab2Object, tab3Object, bowlingPanel, battingPanel;
	public static string currentShopScreen;
	bool _showScreens;
	
	void Start() {

        // An unmatched or empty value leaves every panel in its scene state. The trainer cases
        // also choose between the batting and bowling panels.
        if(currentShopScreen == "CoinsScreen"){
            hideAllScreens();
            coinScreen.SetActive(true);
            tab1Object.SetActive(true);
            currentShopScreen = string.Empty;
        }
        
        if(currentShopScreen == "PowerShotsScreen"){
            hideAllScreens();
            powershotScreen.SetActive(true);
            tab2Object.SetActive(true);
            currentShopScreen = string.Empty;
        }
        
        if(currentShopScreen == "TrainerScreenBatting"){
            hideAllScreens();
            trainerScreen.SetActive(true);
            tab3Object.SetActive(true);
            battingPanel.SetActive(true);
            bowlingPanel.SetActive(false);
            currentShopScreen = string.Empty;
        }
        
        if(currentShopScreen == "TrainerScreenBowling"){
            hideAllScreens();
            trainerScreen.SetActive(true);
            tab3Object.SetActive(true);
            bowlingPanel.SetActive(true);
            battingPanel.SetActive(false);
            currentShopScreen = string.Empty;
        }
	}
	
	public void showCoinScreen()
	{
		hideAllScreens();
		// hasMoney ends up true whichever branch runs.
		if(GameConstants.hasMoney){
			
		}else{
			GameConstants.hasMoney = true;
		}
		coinScreen.SetActive(true);
		tab1Object.SetActive(true);
	}
	
	public void showPowerShotScreen()
	{
		hideAllScreens();
		powershotScreen.SetActive(true);
		tab2Object.SetActive(true);
	}
	
	public void showTrainerScreen()
	{
		hideAllScreens();
		trainerScreen.SetActive(true);
		tab3Object.SetActive(true);
	}

	/// <summary>
	/// The batting and bowling sub-panels are left as they are; only Start sets them.
	/// </summary>
	void hideAllScreens()
	{
		coinScreen.SetActive(false);
		powershotScreen.SetActive(false);
		trainerScreen.SetActive(false);
		tab1Object.SetActive(false);
		tab2Object.SetActive(false);
		tab3Object.SetActive(false);
	}


    private void Update()
    {
            // isBackLeft latches Escape: a press acts only after the previous press has been
            // released, so holding the key leaves the shop once.
            if (GameConstants.isBackLeft && Input.GetKeyDown(KeyCode.Escape))
            {
                 GameConstants.isBackLeft = false;
                 DestroyShop();
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                 GameConstants.isBackLeft = true;
            }
    }
    /// <summary>
    /// Clears the shop and feedback flags and destroys the object named ShopScene. It returns to
    /// MenuScene only when the shop was loaded as its own level, then refreshes the coin and power
    /// shot displays.
    /// </summary>
    public void DestroyShop()
    {
        GameConstants.isShopScreenOn = false;
        GameConstants.isFeedbackOn = false;
        Destroy(GameObject.Find("ShopScene"));
        if (Application.loadedLevelName == "ShopScene")
            Application.LoadLevel("MenuScene");
        CoinScript.CallUpdate(StoreHelper.totalUserCoins);
        PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
    }
}

/*
 * Shows which tournaments (2 to 4) are locked on the menu and handles the unlock popup. OnEnable
 * reads the "TournamentN Unlocked" PlayerPrefs flags. showPopUp records which tournament was
 * tapped, and yesBtnHandler spends coins to unlock it or opens the coin shop. A stored value of -1
 * marks a tournament that is unlocked by winning another one instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentUnlockScript : MonoBehaviour
{

	public GameObject tournament2_Locked;
	public GameObject tournament3_Locked;
	public GameObject tournament4_Locked;

	public Button tournament2_Btn;
	public Button tournament3_Btn;
	public Button tournament4_Btn;

	public GameObject unlockPopup;

	public GameObject yesBtn;
	public GameObject NoBtn;
	public GameObject OkBtn;

	public Text displayText;

	int tournNo;
    public Text powercup_text, championsCup_text, premierKnockout_text;

	private MenuScreenScript menuscreenscript;

    void OnEnable()
    {
        // Values of 1 or more enable the button and colour the label gold. Anything else,
        // including the default 0 for an unsaved key, leaves the lock overlay as in the scene and
        // colours the label white.
        if (PlayerPrefs.GetInt("Tournament4 Unlocked") >= 1)
        {
            tournament4_Locked.SetActive(false);
            tournament4_Btn.interactable = true;
            premierKnockout_text.color = new Color(1f, 0.76f, 0f, 1f);
        }
        else
        {
            premierKnockout_text.color = new Color(1f, 1f, 1f, 1f);
        }

        if (PlayerPrefs.GetInt("Tournament3 Unlocked") >= 1)
        {
            tournament3_Locked.SetActive(false);
            tournament3_Btn.interactable = true;
            championsCup_text.color = new Color(1f, 0.76f, 0f, 1f);
        }
        else
        {
            championsCup_text.color = new Color(1f, 1f, 1f, 1f);
        }

        if (PlayerPrefs.GetInt("Tournament2 Unlocked") >= 1)
        {
            tournament2_Locked.SetActive(false);
            tournament2_Btn.interactable = true;
            powercup_text.color = new Color(1f, 0.76f, 0f, 1f);
        }
        else
        {
            powercup_text.color = new Color(1f, 1f, 1f, 1f);
        }
    }

	public void yesBtnHandler()
    {
        GameConstants.isFeedbackOn = false;
		// Looked up by name on each press, so an object named MenuScreenScript must exist in the
		// scene.
		menuscreenscript = GameObject.Find("MenuScreenScript").GetComponent<MenuScreenScript>();

        int cup = tournNo;

        if (cup == 2)
        {
			// A balance exactly equal to the cost unlocks: 5000 coins against a cost of 5000
			// leaves 0. The flag is saved and the display refreshed, while the popup itself stays
			// open.
			if (StoreHelper.totalUserCoins >= GameConstants.Tour02Coins)
            {
                PlayerPrefs.SetInt("Tournament2 Unlocked", 1);
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins-GameConstants.Tour02Coins;
				CoinScript.CallUpdate(StoreHelper.totalUserCoins);
				tournament2_Locked.SetActive(false);
				tournament2_Btn.interactable = true;
			}
			else
            {
                menuscreenscript.loadShop("CoinsScreen");
			}
		}

		if(tournNo == 3)
		{
			if(StoreHelper.totalUserCoins >= GameConstants.Tour03Coins)
            {
                PlayerPrefs.SetInt("Tournament3 Unlocked", 1);
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins-GameConstants.Tour03Coins;
				CoinScript.CallUpdate(StoreHelper.totalUserCoins);
				tournament3_Locked.SetActive(false);
				tournament3_Btn.interactable = true;
			}
			else
            {
                menuscreenscript.loadShop("CoinsScreen");
			}
		}

		if (tournNo == 4)
		{
			if(StoreHelper.totalUserCoins >= GameConstants.Tour04Coins)
			{
                PlayerPrefs.SetInt("Tournament4 Unlocked", 1);
				StoreHelper.totalUserCoins = StoreHelper.totalUserCoins-GameConstants.Tour04Coins;
				CoinScript.CallUpdate(StoreHelper.totalUserCoins);
				tournament4_Locked.SetActive(false);
				tournament4_Btn.interactable = true;
			}
			else
            {
                menuscreenscript.loadShop("CoinsScreen");
			}
		}
	}
	
	public void showPopUp(int tournament)
	{
		// isFeedbackOn stays true while the popup is open; yesBtnHandler and noBtnHandler clear
		// it.
		GameConstants.isFeedbackOn = true;
		tournNo = tournament;
		unlockPopup.SetActive(true);

		// A stored -1 switches the popup to an info message with only OK. For other values, the
		// text and buttons keep whatever state they last had.
		if (tournament == 2 && PlayerPrefs.GetInt("Tournament2 Unlocked") == -1)
		{
			displayText.text = "Unlock by Winning Champions Cup";
			yesBtn.SetActive(false);
			NoBtn.SetActive(false);
			OkBtn.SetActive(true);

		}
		if (tournament == 3 && PlayerPrefs.GetInt("Tournament3 Unlocked") == -1)
		{
			displayText.text = "Unlock by Winning Premier Knockout";
			yesBtn.SetActive(false);
			NoBtn.SetActive(false);
			OkBtn.SetActive(true);
		}
		if (tournament == 4 && PlayerPrefs.GetInt("Tournament4 Unlocked") == -1)
		{
			displayText.text = "Unlock by Winning Tri Series Cup";
			yesBtn.SetActive(false);
			NoBtn.SetActive(false);
			OkBtn.SetActive(true);
		}
	}
	
	/// <summary>
	/// Closes the popup without changing any unlock state.
	/// </summary>
	public void noBtnHandler()
	{
		GameConstants.isFeedbackOn = false;
		unlockPopup.SetActive(false);
	}
}

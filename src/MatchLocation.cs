/*
 * Drives one location button for the match menu. Each time it is enabled, and whenever
 * StoreHelper.locationUnlocked fires, it unlocks the button if the stored star total reaches its
 * threshold or a purchase flag is saved for it. A click then opens that location's match list and
 * records it as selected, or shows an unlock popup. In both cases it logs a Flurry event.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchLocation : MonoBehaviour {

	//Index of this match location
	public int locationNum;
    /// <summary>
    /// Shared by all instances; holds the last opened location, starting at 1.
    /// </summary>
    public static int selectedLocation = 1;
	private int starsEarned;
	private bool isLocationUnlocked;

	public int starsRequiredToUnlock;
	public GameObject locationLock;
	public GameObject matchSelectionPanel;
	public GameObject myLocationMatches;
	public GameObject locationSelectionPanel;

	public ScrollRect matchSelectionPanelScrollRect;

	public RectTransform matchTargetRect;

	public GameObject playText;

	private bool locationUnlockedWithPurchase;

	void OnEnable(){

		StoreHelper.locationUnlocked += CheckLocationLocked;
		// Subscribing before the first check means a later purchase unlock reruns the check
		// without re-enabling.
		CheckLocationLocked ();
	}

	void OnDisable(){

		StoreHelper.locationUnlocked -= CheckLocationLocked;
	}
	
		
	private void CheckLocationLocked(){
		
		locationUnlockedWithPurchase = CheckPurchaseLockStatus (locationNum);

		// Example: a threshold of 20 with 15 stars stays locked unless the location's purchase
		// flag is saved as true. Nothing here resets isLocationUnlocked to false.
		if (New_Challenge_manager.indiaPakTotalStars >= starsRequiredToUnlock || locationUnlockedWithPurchase) {
			isLocationUnlocked = true;
			// playText is only shown when a lock object is assigned.
			if (locationLock != null) {
				locationLock.SetActive (false);
				playText.SetActive(true);
			}
		} 
	}

	public void LoadLocation(){
		
		if (isLocationUnlocked == true) {

			matchSelectionPanel.SetActive (true);	
			myLocationMatches.SetActive (true);
			MenuVisibilityScript.instance.mainCaptionBar.GetComponent<Animator> ().SetTrigger ("CaptionBar");
			MenuVisibilityScript.instance.backBtn.GetComponent<Animator>().SetTrigger("BackButton");
			// Resets the location list's scroll to its start before hiding it; the match list is
			// then pointed at this location's content and scrolled to its start.
			locationSelectionPanel.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0.0f;			
			locationSelectionPanel.SetActive (false);
			
			MenuVisibilityScript.instance.SetCaptionText ();

			matchSelectionPanelScrollRect.content = matchTargetRect;
			matchSelectionPanelScrollRect.horizontalNormalizedPosition = 0.0f;



            GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakMatchSelectionScreen, ScreensEnum.IndiaPakLocationSelectionScreen);
			
			// The caption is refreshed again after the current and previous screens are updated.
			MenuVisibilityScript.instance.SetCaptionText ();
            // selectedLocation is updated before ScrollSnap recounts its panels.
            selectedLocation = locationNum;
			
			ScrollSnap.instance.SetPanelCount();
		
		} else {
			
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive(true);
			MenuVisibilityScript.instance.unlockPopup.SetActive(true);	
			MenuVisibilityScript.instance.SetPopupText(locationNum,starsRequiredToUnlock);
			MenuVisibilityScript.uipTextNum = locationNum;
			// Locked clicks store this location as match_Region on New_Challenge_manager.
			New_Challenge_manager.match_Region = locationNum;
		}

        LogFlurry(locationNum, isLocationUnlocked);
	

	}

    private bool CheckPurchaseLockStatus(int loc)
    {
        // Location 1 and any unlisted number have no purchase key, so they unlock by stars alone.
        if (loc == 2)
        {
            return PlayerPrefsX.GetBool("PakistanMatchesPurchaseUnlocked", false);
        }

        else if (loc == 3)
        {
            return PlayerPrefsX.GetBool("CanadaMatchesPurchaseUnlocked", false);
        }

        else if (loc == 4)
        {
            return PlayerPrefsX.GetBool("UAEMatchesPurchaseUnlocked", false);
        }

        else if (loc == 5)
        {
            return PlayerPrefsX.GetBool("ROTWMatchesPurchaseUnlocked", false);
        }

        else if (loc == 6)
        {
            return PlayerPrefsX.GetBool("WorldMatchesPurchaseUnlocked", false);
        }

        else
        {
            return false;
        }
    }

    private void LogFlurry(int locNum, bool isUnlocked)
    {
        // Location 1 logs only when unlocked; locations 2 to 6 log a separate locked event; other
        // numbers log nothing.
        switch (locNum)
        {
            case 1:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select PI");
                    break;
                };

            case 2:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select PP");
                    else
                        FlurryHelper.LogEvent("Select PP - Locked");
                    break;
                };


            case 3:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select PC");
                    else
                        FlurryHelper.LogEvent("Select PC - Locked");
                    break;
                };

            case 4:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select PU");
                    else
                        FlurryHelper.LogEvent("Select PU - Locked");
                    break;
                };


            case 5:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select ROW");
                    else
                        FlurryHelper.LogEvent("Select ROW - Locked");
                    break;
                };


            case 6:
                {
                    if (isUnlocked)
                        FlurryHelper.LogEvent("Select WCM");
                    else
                        FlurryHelper.LogEvent("Select WCM - Locked");
                    break;
                };

        }
    }
}

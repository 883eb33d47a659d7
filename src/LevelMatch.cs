/*
 * Drives one match button. On enable it reads the match's stars for its region and unlocks the
 * button when the region's total stars reach that match's threshold. On click it opens the match
 * details screen or shows an unlock popup. Region and match number index New_Challenge_manager's
 * static arrays, and the click handler relies on the unlocked flag set during that check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class LevelMatch : MonoBehaviour {

	//This is each unique match index
	public int matchNum;
	
	//This image array contains the stars earned in each match
	public Image[] myStars;
	/// <summary>
	/// Region 1 to 6 selects which stars-won array is read; matchNum is 1-based, so arrays are read
	/// at matchNum - 1.
	/// </summary>
	public int matchRegion;
	private int starsEarned;
	public GameObject stars;

	public GameObject lockedStars;
	private bool isMatchUnlocked;

	public Sprite matchButtonUnlockedImage;

	private Image matchButtonImage;

	public Color enabledTextColor;

	private Text matchNameText;

    void Start () {
        // Only buttons with a fifth child show the required star count, in that child's second
        // child.
        if (gameObject.transform.childCount > 4)
        {
            gameObject.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = New_Challenge_manager.totalStarsRequiredForMatchUnlock[matchNum - 1].ToString();
        }
    }

	void OnEnable(){

		CheckMatchLocked ();
		// Paired with the removal in OnDisable so that repeated enabling does not stack listeners.
		GetComponent<Button> ().onClick.AddListener (LoadMatch);
	}

	void OnDisable(){
		GetComponent<Button> ().onClick.RemoveListener (LoadMatch);
	}
	
	
	
	public void CheckMatchLocked(){
		
		switch (matchRegion) {

		case 1:
			{
				starsEarned  = New_Challenge_manager.india_matches_stars_won[matchNum-1];
				break;
			}

		case 2:
			{
				starsEarned = New_Challenge_manager.pak_matches_stars_won[matchNum-1];
				break;
			}

		case 3:
			{
				starsEarned = New_Challenge_manager.canada_matches_stars_won[matchNum-1];
				break;
			}

		
		case 4:
			{
				starsEarned = New_Challenge_manager.uae_matches_stars_won[matchNum-1];
				break;
			}

		case 5:
			{
				starsEarned = New_Challenge_manager.rotw_matches_stars_won[matchNum-1];
				break;
			}

		case 6:
			{
				starsEarned = New_Challenge_manager.world_matches_stars_won[matchNum-1];
				break;
			}
		}

		// Example: region 2, match 3 reads pak_matches_stars_won[2] and unlocks if
		// totalRegionwiseStarsEarned[1] is at least totalStarsRequiredForMatchUnlock[2]. Nothing
		// here sets the flag back to false.
		if (New_Challenge_manager.totalRegionwiseStarsEarned [matchRegion - 1] >= New_Challenge_manager.totalStarsRequiredForMatchUnlock [matchNum - 1]) {
			
			if (lockedStars != null) {
				
				lockedStars.SetActive (false);
			}

			stars.SetActive (true);
			isMatchUnlocked = true;

			// Only the first starsEarned stars get the earned sprite, so myStars needs at least
			// that many entries.
			for (int i = 0; i < starsEarned; i++) {
				
				myStars [i].sprite = TransitionEffect._inst.earnedStarSprite;
			}

			matchButtonImage = transform.GetChild (0).gameObject.GetComponent<Image> ();
			matchButtonImage.sprite = matchButtonUnlockedImage;

			matchNameText = transform.GetChild(2).gameObject.GetComponent<Text>();
			matchNameText.color = enabledTextColor;
		} 

	}

	public void LoadMatch() {
        Debug.Log("IS MATCH LOCKED  - " + isMatchUnlocked);
		
		if (isMatchUnlocked == true) {



			MenuVisibilityScript.instance.indiaPakMatchDetailsScreen.SetActive (true);
			MenuVisibilityScript.instance.mainCaptionBar.GetComponent<Animator> ().SetTrigger ("CaptionBar");			
			MenuVisibilityScript.instance.backBtn.GetComponent<Animator>().SetTrigger("BackButton");
			// Captures the selection screen's scroll position before that screen is hidden.
			ScrollSnap.horizontalNormalisedPosition = MenuVisibilityScript.instance.indiaPakMatchSelectionScreen.GetComponent<ScrollRect>().horizontalNormalizedPosition;
			MenuVisibilityScript.instance.indiaPakMatchSelectionScreen.SetActive (false);
			MenuVisibilityScript.instance.starsCollectedBar.SetActive (false); 


			
            GameConstants.currentAndPreviousScreen(ScreensEnum.IndiaPakMatchDetailsScreen,ScreensEnum.IndiaPakMatchSelectionScreen);
			MenuVisibilityScript.instance.SetCaptionText ();
			TransitionEffect._inst.SelectMatch(matchRegion,matchNum);
			
			ScreenFilter.SetMatchYear(matchRegion, matchNum);

		} 
		else {
			
			MenuVisibilityScript.instance.unlockMatchPopupBackground.SetActive(true);
			MenuVisibilityScript.instance.unlockPopup.SetActive(true);
			MenuVisibilityScript.instance.uipButton.SetActive(false);
			// The popup text index is offset by 6, so region 1 uses index 7.
			MenuVisibilityScript.instance.SetPopupText(matchRegion + 6, New_Challenge_manager.totalStarsRequiredForMatchUnlock[matchNum - 1]);
			MenuVisibilityScript.uipTextNum = matchRegion + 6;
			New_Challenge_manager.match_Num = matchNum;
		}
	}
}

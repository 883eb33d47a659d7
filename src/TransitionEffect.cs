using UnityEngine;
using UnityEngine.UI;

public class TransitionEffect : MonoBehaviour
{
	public static TransitionEffect _inst;

	// The India-Pakistan match and the challenge being played
	public static int currentLvlNum, currentMatchNum;
	public static int currentChallengeLvlNum, currentChallengeMatchNum;

	// The chosen match's index in its region, and the details screen's texts
	public int Challenge_Number;
	public Text matchDescriptionTitle;
	public Text matchDescription;
	public Sprite earnedStarSprite;

	void Awake ()
	{
		if (_inst == null) {
			_inst = this;
		}
	}

	public void LoadMatchDescriptions ()
	{
		StartCoroutine (Challange_data_load._inst.LoadOnlineNormalMatchDescription ());
		StartCoroutine (Challange_data_load._inst.LoadOnlineChallengeDescription ());
	}

	// A historical match of a region (LevelMatch): the India-Pakistan normal mode; its level script fills the details screen
	public void SelectMatch (int region, int match)
	{
		GameConstants.isNormalMode = true;
		GameConstants.isChallengeMode = false;
		GameConstants.isNetPractice = false;
		New_Challenge_manager.match_Region = region;
		New_Challenge_manager.match_Num = match;
		MatchManager.showImageEffect = false; // only the matches whose level script asks for it open on the old-footage filter
		MonoBehaviour[] levels = { Challange_level_1._inst, Challange_level_2._inst, Challange_level_3._inst, Challange_level_4._inst,
			Challange_level_5._inst, Challange_level_6._inst };
		levels [region - 1].SendMessage ("Challenge_" + match);
	}

	// A challenge button (1 to 50, ten a level) on SelectChallengeScreen: its description, opponent and reward on the details screen
	public void SelectChallenge (int challenge)
	{
		GameConstants.isChallengeMode = true;
		GameConstants.isNormalMode = false;
		GameConstants.isNetPractice = false;
		currentChallengeLvlNum = (challenge - 1) / 10 + 1;
		currentChallengeMatchNum = (challenge - 1) % 10 + 1;
		Challenge_Number = currentChallengeMatchNum - 1;
		string level = "ChallengeLevel" + currentChallengeLvlNum;
		matchDescriptionTitle.text = "CHALLENGE " + challenge + " - vs " + PlayerPrefsX.GetStringArray (level + "Opponent") [Challenge_Number];
		matchDescription.text = PlayerPrefsX.GetStringArray (level + "Description") [Challenge_Number] + "\nReward: "
			+ PlayerPrefsX.GetStringArray (level + "Reward") [Challenge_Number] + " coins";
		MenuVisibilityScript.instance.modeSelectionVisibility (ScreensEnum.IndiaPakMatchDetailsScreen.ToString ());
	}

	public void Open_description_screen ()
	{
		MenuVisibilityScript.instance.indiaPakMatchDetailsScreen.SetActive (true);
	}
}

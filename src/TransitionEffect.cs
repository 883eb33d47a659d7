using UnityEngine;
using UnityEngine.UI;

public class TransitionEffect : MonoBehaviour
{
	public static TransitionEffect _inst;

	// The India-Pakistan match and the challenge being played
	public static int currentLvlNum, currentMatchNum;
	public static int currentChallengeLvlNum, currentChallengeMatchNum;

	public Text matchDescription;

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
}

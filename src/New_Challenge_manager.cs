using UnityEngine;
using System.Collections;

public class New_Challenge_manager : MonoBehaviour {

	public static bool normalMatchLost, normalMatchWon;
	public static int totalGamePlayNum;
	public static int match_Region, match_Num;

	// The six regions of historical India-Pakistan matches and their matches
	static readonly string[] regions = { "india", "pak", "canada", "uae", "rotw", "world" };
	public static readonly int[] matchesInRegion = { 16, 21, 16, 23, 18, 6 };

	// The stars a region's earned stars must reach to unlock its match 1, 2, ...
	public static readonly int[] totalStarsRequiredForMatchUnlock = { 0, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40, 42, 44 };

	// The best stars won in each match of a region, kept across launches
	public static int[] india_matches_stars_won { get { return StarsWon (1); } }
	public static int[] pak_matches_stars_won { get { return StarsWon (2); } }
	public static int[] canada_matches_stars_won { get { return StarsWon (3); } }
	public static int[] uae_matches_stars_won { get { return StarsWon (4); } }
	public static int[] rotw_matches_stars_won { get { return StarsWon (5); } }
	public static int[] world_matches_stars_won { get { return StarsWon (6); } }

	public static int[] totalRegionwiseStarsEarned {
		get {
			int[] totals = new int[regions.Length];
			for (int region = 1; region <= regions.Length; region++) {
				foreach (int stars in StarsWon (region)) {
					totals [region - 1] += stars;
				}
			}
			return totals;
		}
	}

	public static int indiaPakTotalStars {
		get {
			int total = 0;
			foreach (int stars in totalRegionwiseStarsEarned) {
				total += stars;
			}
			return total;
		}
	}

	static int[] StarsWon (int region) {
		int[] stars = PlayerPrefsX.GetIntArray (regions [region - 1] + "_matches_stars_won");
		return stars.Length == matchesInRegion [region - 1] ? stars : new int[matchesInRegion [region - 1]];
	}

	bool matchOver;
	int startWickets;

	void Start () {
		startWickets = GetComponent<MatchManager> ().yourWickets;
	}

	// After runs are scored: the match is won once the score passes the target, with the boundaries an India-Pakistan
	// match or challenge asks for (Super Scorer has no target: only its overs or wickets end it). A historical match won
	// earns up to three stars, by the wickets it cost; a challenge won gives its reward.
	public void CheckMatchWon (int score, int over, int wickets, int oppScore)
	{
		MatchManager match = GetComponent<MatchManager> ();
		if (matchOver || GameConstants.isNetPractice || !Won (match, score, oppScore)) {
			return;
		}
		matchOver = true;
		totalGamePlayNum++;
		if (GameConstants.isNormalMode) {
			normalMatchWon = true;
			int lost = wickets - startWickets;
			int[] stars = StarsWon (TransitionEffect.currentLvlNum);
			stars [TransitionEffect.currentMatchNum - 1] = Mathf.Max (stars [TransitionEffect.currentMatchNum - 1], lost <= 1 ? 3 : lost <= 3 ? 2 : 1);
			PlayerPrefsX.SetIntArray (regions [TransitionEffect.currentLvlNum - 1] + "_matches_stars_won", stars);
		} else if (GameConstants.isChallengeMode) {
			string[] rewards = PlayerPrefsX.GetStringArray ("ChallengeLevel" + TransitionEffect.currentChallengeLvlNum + "Reward");
			StoreHelper.totalUserCoins += int.Parse (rewards [TransitionEffect.currentChallengeMatchNum - 1]);
			PlayerPrefs.SetInt ("Challenge" + ((TransitionEffect.currentChallengeLvlNum - 1) * 10 + TransitionEffect.currentChallengeMatchNum), 2);
		}
		match.Win ();
	}

	// A historical match that asks for boundaries is won by them (as its pause screen says); a challenge needs the runs and its boundaries
	bool Won (MatchManager match, int score, int oppScore)
	{
		int fours = match.requiredFours, sixes = match.requiredSixes;
		bool objectives = GameConstants.isNormalMode || GameConstants.isChallengeMode;
		bool foursAsked = objectives && fours < 100, sixesAsked = objectives && sixes < 100;
		if (!(GameConstants.isNormalMode && (foursAsked || sixesAsked)) && score <= oppScore) {
			return false;
		}
		if (foursAsked && sixesAsked) {
			return GameConstants.isNormalMode ? MatchManager.currentFours + MatchManager.currentSixes >= sixes : MatchManager.boundaries <= 0;
		}
		return (!foursAsked || MatchManager.currentFours >= fours) && (!sixesAsked || MatchManager.currentSixes >= sixes);
	}

	// Every other end of a match (MatchManager.DelayLose, with the game time stopped): the match is lost
	public IEnumerator Challenge_lose ()
	{
		if (!matchOver) {
			matchOver = true;
			totalGamePlayNum++;
			normalMatchLost = GameConstants.isNormalMode;
			GetComponent<MatchManager> ().Lose ();
		}
		yield break;
	}
}

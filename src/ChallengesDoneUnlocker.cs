/*
 * Shows either the locked or the unlocked challenge group according to
 * GameConstants.isChallengesCompleted. unLock runs at Start and can be called again after the flag
 * changes.
 */
using UnityEngine;

public class ChallengesDoneUnlocker : MonoBehaviour {

    public GameObject lockedChallenges, unlockedChallenges;

    

	// Use this for initialization
	void Start () {
        unLock();
    
    }
	
	public void unLock() {
        if (GameConstants.isChallengesCompleted)
        {
            lockedChallenges.SetActive(false);
            unlockedChallenges.SetActive(true);
        }
        else
        {
            lockedChallenges.SetActive(true);
            unlockedChallenges.SetActive(false);
        }
    }
}

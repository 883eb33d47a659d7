/*
 * Picks one background sprite at random when the object wakes, hides the others and stretches the
 * chosen one horizontally according to the current screen aspect.
 */
using UnityEngine;

public class ChangeBG : MonoBehaviour {
    public SpriteRenderer[] BG;

    void Awake() {
      
            SelectBG();  
    }

    void SelectBG() {
        // Random.Range with int arguments excludes the upper bound, so choice is always a valid
        // index from 0 to Length - 1.
        int choice = Random.Range(0, BG.Length);
        for (int i = 0; i < BG.Length; i++) {
            if (i == choice)
            {
                BG[i].gameObject.SetActive(true);
                AdjustBGSize(i);
            }
            else
            {
                BG[i].gameObject.SetActive(false);
            }
        }
    }

    private void AdjustBGSize(int bgID)
    {
        if (DeviceCheckScript.m_curAspectRatio == DeviceCheckScript.ScreenAspect.ASPECT_128_69)
        {
            BG[bgID].transform.localScale = new Vector3(1.07f,1,1);
        }
        else
        {
            BG[bgID].transform.localScale = new Vector3(1.03f,1,1);
        }
    }

    void Update () {
	
	}
}

/*
 * Displays a static count: OnEnable loads StoreHelper.totalPowerShots, CallUpdate replaces it, and
 * Update writes it each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerShotScript : MonoBehaviour {

    void OnEnable()
    {
        CallUpdate(StoreHelper.totalPowerShots);
    }

    private static int val;
    public static void CallUpdate(int value)
    {
        val = value;
    }
    void Update()
    {
        GetComponent<Text>().text = val.ToString();
    }
}

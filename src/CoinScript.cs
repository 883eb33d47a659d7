/*
 * Shows the coin total on two named labels. The update is deferred to the next Update of any
 * enabled CoinScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinScript : MonoBehaviour {

    void OnEnable()
    {
        CallUpdate(StoreHelper.totalUserCoins);
    }

    private static int val;
    public static bool callEnable = false;
    /// <summary>
    /// Static, so any code can queue a new value. Only the latest value is shown, and the first
    /// instance whose Update runs clears the flag.
    /// </summary>
    public static void CallUpdate(int value)
    {
        callEnable = true;
        val= value;
    }
    void CoinUpdate(int value)
    {
        // Labels are found by name and skipped when they are not in the scene.
        if (GameObject.Find("MenuSceneCoinText") != null)
        {
            GameObject.Find("MenuSceneCoinText").GetComponent<Text>().text = value.ToString();
        }
        if (GameObject.Find("CoinsTopText") != null)
        {
            GameObject.Find("CoinsTopText").GetComponent<Text>().text = value.ToString();
        }
       
    }
    void Update()
    {
        if (callEnable)
        {
            CoinUpdate(val);
            callEnable = false;
        }
    }
}

/*
 * Deletes every saved PlayerPrefs key when ClearPrefs is called.
 */
using UnityEngine;

public class ClearPlayerPrefs : MonoBehaviour {

    public void ClearPrefs() {
		PlayerPrefs.DeleteAll();
    }
}

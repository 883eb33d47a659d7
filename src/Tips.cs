/*
 * Shows a randomly chosen tip each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tips : MonoBehaviour {

	public Text myText;

	public string[] tips;
	
	void OnEnable(){
		myText.text ="Tips:" + tips [Random.Range (0, tips.Length)];
    }
}

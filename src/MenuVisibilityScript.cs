using UnityEngine;

public class MenuVisibilityScript : MonoBehaviour
{
	public static MenuVisibilityScript instance;

	public GameObject uipPopup;
	public GameObject unlockMatchPopupBackground;

	void Awake ()
	{
		instance = this;
	}
}

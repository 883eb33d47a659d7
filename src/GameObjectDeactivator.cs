/*
 * Public methods that hide this object, its parent or both, and that show its third child.
 */
using UnityEngine;

public class GameObjectDeactivator : MonoBehaviour {

    public void DeactivateGameobject()
    {
            gameObject.SetActive(false);
            Debug.Log("GAMEOBJECT DEACTIVATED");
    }

    public void DeactivateParentGameobject()
    {
        gameObject.transform.parent.gameObject.SetActive(false);
        Debug.Log("PARENT GAMEOBJECT DEACTIVATED");
    }

    public void ActivateChildGameObject()
    {
        // Index 2 is the third child, so the object needs at least three children.
        transform.GetChild(2).gameObject.SetActive(true);
    }
    //DEACTIVATES PARENT AND CHILD!!******************************************
    public void DeactivateParentChild()
    {
         gameObject.SetActive(false);
        // Both are turned off so this object stays inactive even if the parent is later
        // reactivated.
        gameObject.transform.parent.gameObject.SetActive(false);
    }

}

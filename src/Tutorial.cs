using System.Collections;
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    // This class defines the Tutorial initialization

    // Use this for initialization
    private void Start()
    {
        // Marked as seen when the tutorial starts, not when it ends.
        GameConstants.TutorialSeen = 1;
        AdMaker.ToggleBanner(false);
    }
    
    public void EndTutorial()
    {
        StartCoroutine(StartInGame());
    }

    private IEnumerator StartInGame()
    {
        var async = Application.LoadLevelAsync("InGameScene");

        // Yielding the async operation resumes only once the scene has loaded.
        yield return async;
    }
}

using UnityEngine;
using UnityEngine.UI;

public class UpdateScript : MonoBehaviour
{
    public UpdateScript() {
    }

    void Start() {
        // Keeps this whole GameObject alive across scene loads.
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    void Update() {
        
    }
}

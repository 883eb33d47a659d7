using UnityEngine;

public class Batsman : MonoBehaviour {

    private static int batTiming;
	// Use this for initialization
	void Start ()
    {       
        GetComponent<Animator>().speed = 0.9f;
    }
    
    /// <summary>
    /// Stores into a static field, so the last call from any Batsman wins and GetBatTiming returns
    /// that value.
    /// </summary>
    public void BatEvent(int e)
    {
        batTiming = e;
    }
    
    public static int GetBatTiming()
    {
        return batTiming ;
    }
   
	// Update is called once per frame
	void Update () {
	
	}
}

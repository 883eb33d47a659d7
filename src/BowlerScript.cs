  /*
   * Runs the bowling loop of a cricket match. StartBowling schedules DeliverBall every 6.2 s. Each
   * delivery picks a random delivery number for the current bowler type, shows a pitch marker for
   * it and plays the bowler and fielder animations. About five seconds after each delivery,
   * CalculateOverLogic counts legal balls. On the sixth it cancels the schedule, and
   * ShowBowlerName picks and announces the next bowler type before restarting StartBowling. State
   * is shared through static fields here and in MatchManager and GameConstants, and through the
   * "BowlerType" PlayerPrefs key, which SetMarker reads instead of the bowlerType field.
   */
  using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class BowlerScript : MonoBehaviour {

	/// <summary>
	/// Bowler objects in the index order used by ShowCorrectBowler, which needs at least 20
	/// entries; hideAllBowlers deactivates every one.
	/// </summary>
	public  GameObject[] bowlerTypes;
	/// <summary>
	/// Animators in the same index order as bowlerTypes; only the entry at bowlerAnimValue receives
	/// BowlID pulses.
	/// </summary>
	public 	Animator[]   bowlerAnim;
	/// <summary>
	/// Index of the active bowler in bowlerTypes and bowlerAnim, set by ShowCorrectBowler; it keeps
	/// its previous value if bowlerType matches none of the five types.
	/// </summary>
	public 	int bowlerAnimValue;
	/// <summary>
	/// Legal deliveries bowled in the current over, 0 to 5; it returns to 0 when it reaches 6.
	/// Static, so every instance shares it.
	/// </summary>
	public static int currentBall;
	/// <summary>
	/// Incremented once per completed over; ShowBowlerName compares it with 7 and 9.
	/// </summary>
	public static int currentOver;
	/// <summary>
	/// The marker SetMarker moves and shows; ShowCorrectBowler points it at one of the four markers
	/// below, chosen from the batsman hand and bowling arm flags.
	/// </summary>
	public GameObject Marker;
	public GameObject Marker_RR;	// Right Handed Right Arm Bowler
	/// <summary>
	/// Used when MatchManager.RightHanded is true and MatchManager.RightArmBowler is false.
	/// </summary>
	public GameObject Marker_RL;
	public GameObject Marker_LR;	// Left Handed Right Arm Bowler
	/// <summary>
	/// Used when both MatchManager.RightHanded and MatchManager.RightArmBowler are false.
	/// </summary>
	public GameObject Marker_LL;
	/// <summary>
	/// Type code chosen in ShowBowlerName: 1 Fast, 2 Medium, 3 OffSpin, 4 LegSpin, 5 Swing.
	/// </summary>
	int bowlerRandom;
    MatchManager matchManager;
    MatchScript matchscript;
    /// <summary>
    /// Before each delivery every fielder gets a one-frame FielderAction 101 pulse, and after the
    /// bowler starts a FielderAction 100 pulse.
    /// </summary>
    public Animator[] Fielders; 
    public BatsmanSkills skills;
    public GameObject BowlerNamePopup;
    public Text BowlerName;
    /// <summary>
    /// 1 to 5 for Fast, Medium, OffSpin, LegSpin, Swing, set by ShowCorrectBowler whatever the hand
    /// or arm.
    /// </summary>
    public static int bowlerNum;
    [HideInInspector]
	public string bowlerType = string.Empty;
    /// <summary>
    /// Last delivery number drawn by DeliverBall; it is also the animator BowlID and the SetMarker
    /// case. Static, so it keeps its value between deliveries and across instances.
    /// </summary>
    private static int ballNumber =0;
	// Use this for initialization
	void Start () {

        // Both components must be on an object named "MatchScript"; if GameObject.Find finds none
        // it returns null and the GetComponent call throws.
        matchManager = GameObject.Find("MatchScript").GetComponent<MatchManager>();
        matchscript = GameObject.Find("MatchScript").GetComponent<MatchScript>();
		hideAllBowlers ();
        // Only in this mode is a bowler shown at start, taken from GameConstants.CurrentBowler;
        // otherwise nothing is visible until a type is set by one of the bowl methods or
        // changeBowler.
        if (GameConstants.isNetPractice && !GameConstants.isNormalMode)
        {
            bowlerType = GameConstants.CurrentBowler;
            // Stored because SetMarker reads the bowler type from this preference, not from the
            // field.
            PlayerPrefs.SetString("BowlerType", bowlerType);
            skills.SetThrownBall();
            PlayerPrefs.SetString("BowlerType", bowlerType);
            hideAllBowlers();
            ShowCorrectBowler();
        }

	}

	/// <summary>
	/// Like the four setters after it, this swaps the visible bowler but does not write the
	/// "BowlerType" preference, so SetMarker keeps using the type last stored by Start or
	/// changeBowler.
	/// </summary>
	public void bowlFast(){
		bowlerType = "Fast";

		hideAllBowlers ();
		ShowCorrectBowler ();
	}

	public void bowlMedium(){
		bowlerType = "Medium";
		hideAllBowlers ();
		ShowCorrectBowler ();
	}

	public void bowlOffSpin(){
		bowlerType = "OffSpin";
		hideAllBowlers ();
		ShowCorrectBowler ();
	}

	public void bowlLegSpin(){
		bowlerType = "LegSpin";
		hideAllBowlers ();
		ShowCorrectBowler ();
	}

	public void Swinger(){
		bowlerType = "Swing";
		hideAllBowlers ();
		ShowCorrectBowler ();
	}

	/// <summary>
	/// Called before each ShowCorrectBowler so that exactly one bowler object is active afterwards.
	/// </summary>
	public void hideAllBowlers(){
		for (int i = 0; i < bowlerTypes.Length; i++) {
			bowlerTypes [i].gameObject.SetActive (false);
		}
	}



	public void StartBowling(){
		// First delivery 0.5 s after the call, then one every 6.2 s until CalculateOverLogic
		// cancels it at the end of an over; each call adds another repeating schedule, so it must
		// not be called while one is still running.
		InvokeRepeating("DeliverBall", 0.5f,6.2f);
       
	}
	/// <summary>
	/// Clears the previous ball's hit and wide flags, prepares the power shot and umpire, then
	/// draws a delivery number whose range depends on bowlerType before starting the marker and
	/// animation coroutines.
	/// </summary>
	void DeliverBall(){

        if (CollisionScript.isHit)
        {
            CollisionScript.isHit = false;
        }
        if (MatchManager.isWideBall)
        {

            MatchManager.isWideBall = false;
        }
        if (MatchManager.isFreeHit)
        {
            matchManager.PlayFreeHitPopup();
        }

       
        // The power shot is enabled again at every delivery.
        if (!matchscript.ispowerShotActive)
        {
            matchscript.ispowerShotActive = true;
             
        }
        // An umpire action 6 left from the previous ball is reset to 0 before the next delivery.
        if (skills.Umpire.GetInteger("UmpireAction") == 6)
        {
            skills.Umpire.SetInteger("UmpireAction", 0);
        }
		if (bowlerType == "Fast" || bowlerType == "Medium") {
            // Random.Range with int arguments excludes the maximum, so this draws 1 to 10 and only
            // 10 passes the test: a 10% wide, never during a free hit. The wide is number 7 here,
            // 5 for spinners and 9 for swing, matching the wide cases in SetMarker.
            int bwidechance = UnityEngine.Random.Range(1, 11);
            if (bwidechance > 9 && !MatchManager.isFreeHit)
            {
                ballNumber = 7;
                MatchManager.isWideBall = true;
            }
            else
            {
                // Draws 1 to 6.
                ballNumber = UnityEngine.Random.Range(1, 7);
                
                // Traced through both branches, a 6 becomes 5 in every case except a free hit
                // outside net practice and normal mode; only then is delivery 6 bowled.
                if (ballNumber == 6 && !MatchManager.isFreeHit && !GameConstants.isNetPractice && !GameConstants.isNormalMode)
                {
                   ballNumber = 5;
                }
                else if (ballNumber == 6)
                {
                    if (GameConstants.isNetPractice || GameConstants.isNormalMode)
                    {
                        ballNumber = 5;
                    }
                }

                // In this tournament's first premier match, every non-wide fast or medium delivery
                // is forced to 1.
                if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && Knockout_challenges._Current_PremierMatch == 1)
                {
                    ballNumber = 1;
                }
            }
		} else if (bowlerType == "OffSpin" || bowlerType == "LegSpin") {
            int bwidechance = UnityEngine.Random.Range(1, 11);
            if (bwidechance > 9 && !MatchManager.isFreeHit)
            {
               
                ballNumber = 5;
                MatchManager.isWideBall = true;
               
            }
            else
            {
                // Spinners bowl 1 to 4; 5 is reserved for their wide.
                ballNumber = UnityEngine.Random.Range(1, 5);
            }
		} else if (bowlerType == "Swing") {
                int bwidechance = UnityEngine.Random.Range(1, 11);
                if (bwidechance > 9 && !MatchManager.isFreeHit)
                {
                    ballNumber = 9;
                    MatchManager.isWideBall = true;
                }
                else
                {
                    bwidechance = 0;
                    // Swing bowls 1 to 7; 9 is reserved for its wide.
                    ballNumber = UnityEngine.Random.Range(1, 8);
                }

                // The same override as for pace bowlers, but it runs after both branches, so the
                // wide flag keeps a wide from being replaced.
                if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && Knockout_challenges._Current_PremierMatch == 1 && !MatchManager.isWideBall)
               {
                    ballNumber = 1;
                }

		}

		// Both coroutines run side by side; the marker hides after 3 s while ShowBallAnim
		// continues on to count the ball.
		StartCoroutine (SetMarker(ballNumber)); 

        StartCoroutine (ShowBallAnim(ballNumber));
	}

    /// <summary>
    /// Static, so other scripts can read the last delivery number without a reference to this
    /// component.
    /// </summary>
    public static int GetBallNumber()
    {
        return ballNumber;
    }
	
	/// <summary>
	/// Called from ShowBallAnim about five seconds after a delivery. It relies on running before
	/// the next DeliverBall clears isWideBall, so a wide or no-ball on this delivery is still
	/// flagged and not counted. updateOvers runs for every delivery, counted or not.
	/// </summary>
	void CalculateOverLogic(){
        if (!MatchManager.isWideBall && !MatchManager.isNoBall)
        {
            currentBall++;
            if (currentBall == 6)
            {
                // Stops deliveries during the 2.5 s new-over popup; ShowBowlerName calls
                // StartBowling again when it ends.
                CancelInvoke("DeliverBall");
                currentBall = 0;
                currentOver++;
                if (!GameConstants.isNetPractice)
                {
                    StartCoroutine(ShowBowlerName());
                }
                else
                {
                    StartCoroutine(ShowBowlerName());
                }

            }
        }

        matchManager.updateOvers ();
	}


    /// <summary>
    /// Chooses the next over's bowler type, shows its name and, 2.5 s later, applies it and
    /// restarts bowling. Each later rule overwrites the earlier choice: first the loss count, then
    /// the net practice and normal mode check, then the challenge overrides.
    /// </summary>
    IEnumerator ShowBowlerName()
    {

        if (GameConstants.loseCount < 2)
        {
            // Fewer than two losses, including negative counts: any of the five type codes 1 to 5.
            bowlerRandom = UnityEngine.Random.Range(1, 6);
        }
        else if (GameConstants.loseCount == 2)
        {
            // currentOver was incremented before this coroutine started, so these tests count
            // completed overs: after 7 an off spinner, after 9 a leg spinner.
            if (currentOver == 7)
            {
               
                bowlerRandom = 3;
            }
            else if (currentOver == 9)
            {
      
                bowlerRandom = 4;
            }
            else
            {
                // Other overs at two losses: only Fast, Medium or Swing (codes 1, 2, 5), each with
                // a one-in-three chance.
                int hardbowler = UnityEngine.Random.Range(1, 4);
                if (hardbowler == 1)
                {
      
                    bowlerRandom = 1;
                }
                else if (hardbowler == 2)
                {
      
                    bowlerRandom = 2;
                }
                else
                {
        
                    bowlerRandom = 5;
                }
            }
        }
        else if (GameConstants.loseCount >= 3)
        {
            // Three or more losses: always Fast, Medium or Swing, each one in three, with no fixed
            // spin overs.
            int hardbowler = UnityEngine.Random.Range(1, 4);
            if (hardbowler == 1)
            {

                bowlerRandom = 1;
            }
            else if (hardbowler == 2)
            {

                bowlerRandom = 2;
            }
            else
            {

                bowlerRandom = 5;
            }
        }

        if (GameConstants.isNetPractice || GameConstants.isNormalMode)
        {
            // Net practice and normal mode ignore the loss count and pick any of the five types.
            bowlerRandom = UnityEngine.Random.Range(1, 6);
        }
        if (GameConstants.isChallengeMode)
        {
            // Only the listed level and match pairs override; every other challenge keeps the
            // choice made above.
            int levelNum = TransitionEffect.currentChallengeLvlNum;
            int matchNum = TransitionEffect.currentChallengeMatchNum;

            if (levelNum == 3 && matchNum == 3)
            {
                // Code 1 or 2, Fast or Medium.
                bowlerRandom = UnityEngine.Random.Range(1, 3);
            }
            else if (levelNum == 1 && matchNum == 5 || 
                (levelNum == 3 && matchNum == 4) || 
                (levelNum == 3 && matchNum == 9))
            {
                // && binds tighter than ||, so this matches level 1 match 5, level 3 match 4 or
                // level 3 match 9, each always Fast.
                bowlerRandom = 1;
            }
            else if (levelNum == 3 && matchNum == 8)
            {
                // Code 3 or 4.
                bowlerRandom = UnityEngine.Random.Range(3, 5);           // spin
            }
            else if (levelNum == 4 && matchNum == 4)
            {
                bowlerRandom = 2;
            }
            else if (levelNum == 5 && matchNum == 9)
            {
                // Code 1 or 2, Fast or Medium.
                bowlerRandom = UnityEngine.Random.Range(1, 3);
            }
           
        }
       

        // Every branch above leaves bowlerRandom between 1 and 5, so one case always sets
        // bowlerType.
        switch (bowlerRandom)
        {
            case 1: bowlerType = "Fast";
                break;
            case 2: bowlerType = "Medium";
                break;
            case 3: bowlerType = "OffSpin";
                break;
            case 4: bowlerType = "LegSpin";
                break;
            case 5: bowlerType = "Swing";
                break;
        }
        string name = string.Empty;
        // Display label for the popup text.
        switch (bowlerType)
        {
            case "Fast": name = "Fast Bowler";
                break;
            case "Medium": name = "Medium Pacer";
                break;
            case "OffSpin": name = "Off Spinner";
                break;
            case "LegSpin": name = "Leg Spinner";
                break;
            case "Swing": name = "Swing Bowler";
                break;
        }

        BowlerName.text = "New Over : " + name;
        BowlerNamePopup.GetComponent<Animation>().Play();
        // The popup animation runs 2.5 s before it is stopped and the new bowler takes over.
        yield return new WaitForSeconds(2.5f);
        BowlerNamePopup.GetComponent<Animation>().Stop();
        // Must come before StartBowling so the first delivery of the new over uses the new bowler
        // and the updated preference.
        changeBowler();
        StartBowling();
    }

    public void changeBowler()
    {
        // Writes the preference that SetMarker reads, which the bowl setters do not.
        PlayerPrefs.SetString("BowlerType", bowlerType);
        PlayerPrefs.SetString("BowlerType", bowlerType);
        hideAllBowlers ();
        ShowCorrectBowler ();

    }

	/// <summary>
	/// Sets BowlID 30 on the active bowler's animator after 0.26 s and resets it to 0 on a later
	/// frame, so the value is seen once and does not stay set. It is a coroutine and has to be
	/// started with StartCoroutine.
	/// </summary>
	public IEnumerator PlayBowlerAppeal(){
		yield return new WaitForSeconds (0.26f);
		bowlerAnim[bowlerAnimValue].SetInteger ("BowlID", 30);
		yield return new WaitForSeconds (0.0f);
		bowlerAnim[bowlerAnimValue].SetInteger ("BowlID", 0);
	}


	IEnumerator ShowBallAnim(int num){

        // Fielders get their 101 pulses one after another, each after a random 0 to 0.1 s wait;
        // with ten fielders this stagger alone can approach 1 s, and the whole sequence has to
        // stay shorter than the 6.2 s repeat.
        for (int i = 0; i < Fielders.Length; i++) {
			yield return new WaitForSeconds(UnityEngine.Random.Range(0f,0.1f));
			Fielders[i].SetInteger("FielderAction",101);
			yield return new WaitForSeconds(0.0f);
			Fielders[i].SetInteger("FielderAction",0);
		}
		yield return new WaitForSeconds (0.1f);
        // The batsman flag and the thrown ball are set on the same frame as the BowlID pulse that
        // starts the delivery.
        MatchScript.isBatsmanReady = true;
               skills.thrownBall.SetActive (true);
		// The delivery number doubles as the BowlID; for example, a fast bowler's wide plays
		// BowlID 7.
		bowlerAnim [bowlerAnimValue].SetInteger ("BowlID", num);
        StartCoroutine(FieldersReady());
		yield return new WaitForSeconds (0.0f);
		bowlerAnim [bowlerAnimValue].SetInteger ("BowlID", 0);
		// The ball is counted 5 s after the BowlID pulse, while FieldersReady may still be
		// running.
		yield return new WaitForSeconds (5f);
		CalculateOverLogic ();
	}

    /// <summary>
    /// Runs alongside ShowBallAnim; each fielder gets a one-frame FielderAction 100 pulse after a
    /// random 0 to 0.5 s wait, so the fielders do not all change on the same frame.
    /// </summary>
    IEnumerator FieldersReady()
    {
        for (int i = 0; i < Fielders.Length; i++)
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 0.5f));
            Fielders[i].SetInteger("FielderAction", 100);
            yield return new WaitForSeconds(0f);
            Fielders[i].SetInteger("FielderAction", 0);
        }
    }



	/// <summary>
	/// Index table: with MatchManager.RightHanded set, RightArmBowler true uses 0 to 4 and false
	/// uses 5 to 9. Without it, false uses 10 to 14 and true uses 15 to 19. Each block is ordered
	/// Fast, Medium, OffSpin, LegSpin, Swing. bowlerAnimValue and GameConstants.playBallNumber get
	/// the same index, and bowlerNum depends on type alone. Example: RightHanded false,
	/// RightArmBowler true, "Medium" gives index 16 and bowlerNum 2. Call hideAllBowlers first, as
	/// every caller here does, or the previous bowler stays active.
	/// </summary>
	public void ShowCorrectBowler(){
		
		if (MatchManager.RightHanded) {
			if (MatchManager.RightArmBowler) {
				Marker = Marker_RR;
				switch (bowlerType) {
				case "Fast":
					bowlerTypes [0].gameObject.SetActive (true);
					// Only the Fast and Medium cases set animator speed back to 1; spin and swing
					// animators keep their current speed.
					bowlerAnim [0].speed = 1f;
					GameConstants.playBallNumber = 0;
					bowlerAnimValue = 0;
					bowlerNum = 1;
					break;
				case "Medium":  
					bowlerTypes [1].gameObject.SetActive (true);
					bowlerAnim [1].speed = 1f;
					GameConstants.playBallNumber = 1;
					bowlerAnimValue = 1;
					bowlerNum = 2;
					break;
				case "OffSpin":
					bowlerTypes [2].gameObject.SetActive (true);      
					GameConstants.playBallNumber = 2;
					bowlerAnimValue = 2;
					bowlerNum = 3;
					break;
				case "LegSpin":   
					bowlerTypes [3].gameObject.SetActive (true);
					bowlerAnimValue = 3;
					GameConstants.playBallNumber = 3;
					bowlerNum = 4;
					break;
				case "Swing":    
					bowlerTypes [4].gameObject.SetActive (true);
					bowlerAnimValue = 4;
					GameConstants.playBallNumber = 4;
					bowlerNum = 5;
					break;
				}
			} else {
				Marker = Marker_RL;
				switch (bowlerType) {
				case "Fast":
					bowlerTypes [5].gameObject.SetActive (true);
					bowlerAnim [5].speed = 1f;
					GameConstants.playBallNumber = 5;
					bowlerAnimValue = 5;
					bowlerNum = 1;
					break;
				case "Medium":
					bowlerTypes [6].gameObject.SetActive (true);
					bowlerAnim [6].speed = 1f;
					GameConstants.playBallNumber = 6;
					bowlerAnimValue = 6;
					bowlerNum = 2;
					break;
				case "OffSpin":
					bowlerTypes [7].gameObject.SetActive (true);   
					GameConstants.playBallNumber = 7;
					bowlerAnimValue = 7;
					bowlerNum = 3;
					break;
				case "LegSpin":
					bowlerTypes [8].gameObject.SetActive (true);
					bowlerAnimValue = 8;
					GameConstants.playBallNumber = 8;
					bowlerNum = 4;
					break;
				case "Swing":
					bowlerTypes [9].gameObject.SetActive (true);
					bowlerAnimValue = 9;
					GameConstants.playBallNumber = 9;
					bowlerNum = 5;
					break;
				}

			}
		} else {
			if (MatchManager.RightArmBowler) {
				Marker = Marker_LR;
				switch (bowlerType) {
				case "Fast":
					bowlerTypes [15].gameObject.SetActive (true);
					bowlerAnim [15].speed = 1f;
					GameConstants.playBallNumber = 15;
					bowlerAnimValue = 15;
					bowlerNum = 1;
					break;
				case "Medium":
					bowlerTypes [16].gameObject.SetActive (true);
					bowlerAnim [16].speed = 1f;
					GameConstants.playBallNumber = 16;
					bowlerAnimValue = 16;
					bowlerNum = 2;
					break;
				case "OffSpin":
					bowlerTypes [17].gameObject.SetActive (true);  
					GameConstants.playBallNumber = 17;
					bowlerAnimValue = 17;
					bowlerNum = 3;
					break;
				case "LegSpin":
					bowlerTypes [18].gameObject.SetActive (true);
					bowlerAnimValue = 18;
					GameConstants.playBallNumber = 18;
					bowlerNum = 4;
					break;
				case "Swing":
					bowlerTypes [19].gameObject.SetActive (true);
					bowlerAnimValue = 19;
					GameConstants.playBallNumber = 19;
					bowlerNum = 5;
					break;
				}

			} else {
				Marker = Marker_LL;
				switch (bowlerType) {
				case "Fast":
					bowlerTypes [10].gameObject.SetActive (true);
					bowlerAnim [10].speed = 1f;
					GameConstants.playBallNumber = 10;
					bowlerAnimValue = 10;
					bowlerNum = 1;
					break;
				case "Medium":
					bowlerTypes [11].gameObject.SetActive (true);
					bowlerAnim [11].speed = 1f;
					GameConstants.playBallNumber = 11;
					bowlerAnimValue = 11;
					bowlerNum = 2;
					break;
				case "OffSpin":
					bowlerTypes [12].gameObject.SetActive (true);   
					GameConstants.playBallNumber = 12;
					bowlerAnimValue = 12;
					bowlerNum = 3;
					break;
				case "LegSpin":
					bowlerTypes [13].gameObject.SetActive (true);
					bowlerAnimValue = 13;
					GameConstants.playBallNumber = 13;
					bowlerNum = 4;
					break;
				case "Swing":
					bowlerTypes [14].gameObject.SetActive (true);
					bowlerAnimValue = 14;
					GameConstants.playBallNumber = 14;
					bowlerNum = 5;
					break;
				}

			}
		}
        // Runs even when no case matched, and then passes the previous index.
        skills.SetThrownBall (bowlerAnimValue);
        
    }

    /// <summary>
    /// Outside net practice and normal mode, pulses UmpireAction 5 on the umpire animator for one
    /// frame; in those modes it does nothing.
    /// </summary>
    IEnumerator UmpireWide() {
        if (!GameConstants.isNetPractice && !GameConstants.isNormalMode)
        {
            yield return new WaitForSeconds(0f);
			skills.Umpire.SetInteger("UmpireAction", 5);
			yield return new WaitForSeconds(0f);
			skills.Umpire.SetInteger("UmpireAction", 0);
        }
	}

    /// <summary>
    /// Reads the type from the "BowlerType" preference, not from bowlerType. It shows Marker at a
    /// local position chosen by type, batsman hand and delivery number, then hides it 3 s later. A
    /// stored type matching none of the five shows nothing. Each Vector3 has two arguments, so z is
    /// 0.
    /// </summary>
    IEnumerator SetMarker(int ball)
    {
        if (PlayerPrefs.GetString("BowlerType") == "Fast")
        {
            if (MatchManager.RightHanded)
            {
                Marker.SetActive(true);
                // Fast deliveries are 1 to 6, and case 7 is the wide from DeliverBall; case 8 and
                // the default fall back to fixed positions.
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0.21f, -0.324f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.62f, 0.3f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.57f, -0.15f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.55f, 0.26f);
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(0.06f, 0.33f);
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(-0.16f, -0.07f);
                        break;
                    case 7: Marker.transform.localPosition = new Vector3(-0.51f, -0.288f);
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(-0.51f, -0.288f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.86f, -0.36f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
            else
            {
                Marker.SetActive(true);
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(-0.11f, -0.312f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.33f, 0.32f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.23f, -0.17f);
                        break;
                    // x evaluates to 0.23, the same x as case 3.
                    case 4: Marker.transform.localPosition = new Vector3(0.25f - 0.02f, 0.24f);
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(-0.26f, 0.34f);
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(-0.49f, -0.09f);
                        break;
                    case 7: Marker.transform.localPosition = new Vector3(0.8f, -0.3f);
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(0.8f, -0.3f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.8f, -0.3f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
        }

        else if (PlayerPrefs.GetString("BowlerType") == "Medium")
        {
            if (MatchManager.RightHanded)
            {
                Marker.SetActive(true);
                // Medium draws its numbers like Fast: 1 to 6, with 7 as the wide.
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0.21f, -0.324f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.62f, 0.3f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.57f, -0.15f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.55f, 0.26f);
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(0.06f, 0.33f);
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(-0.16f, -0.07f);
                        break;
                    case 7: Marker.transform.localPosition = new Vector3(-0.15f, -0.05f);
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(-0.15f, -0.05f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.86f, -0.36f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
            else
            {
                Marker.SetActive(true);
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(-0.11f, -0.312f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.33f, 0.32f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.23f, -0.17f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.25f - 0.02f, 0.24f);
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(-0.26f, 0.34f);
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(-0.49f, -0.09f);
                        break;
                    // x evaluates to -1.1, well outside the normal delivery positions.
                    case 7: Marker.transform.localPosition = new Vector3(-0.11f - 0.99f, -0.36f);
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(-0.11f - 0.99f, -0.36f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.86f, -0.36f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
        }

        else if (PlayerPrefs.GetString("BowlerType") == "OffSpin")
        {
            if (MatchManager.RightHanded)
            {
                Marker.SetActive(true);
                // Off spin bowls 1 to 4, so case 5 is the wide position.
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0.28f, 0.1f); 
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.49f, 0.07f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.66f, 0.26f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.44f, 0.28f); 
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(-0.36f, -0.14f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.44f, 0.28f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
            else
            {
                Marker.SetActive(true);
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(-0.51f, 0.1f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(-0.77f, 0.06f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(-0.92f, 0.23f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(-0.68f, 0.32f);
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(-0.6f, 0.26f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.44f, 0.28f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
        }

        else if (PlayerPrefs.GetString("BowlerType") == "LegSpin")
        {
            if (MatchManager.RightHanded)
            {
                Marker.SetActive(true);
                // Leg spin also bowls 1 to 4, with 5 as the wide.
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0.03f, -0.11f); 
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(-0.29f, 0.127f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(-0.25f, 0.33f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.05f + 0.07f, 0.11f + 0.22f); 
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(0.05f + 0.08f, 0.11f + 0.01f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.15f, 0.27f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
            else
            {
                Marker.SetActive(true);
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(-0.28f, -0.1f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.05f, 0.16f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(-0.06f, 0.32f);
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(-0.39f, 0.29f); 
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(0.35f, 0.29f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.15f, 0.27f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
        }

        else if (PlayerPrefs.GetString("BowlerType") == "Swing")
        {
            if (MatchManager.RightHanded)
            {
                Marker.SetActive(true);
                // Swing bowls 1 to 7, so case 9 is the wide; case 8 is not drawn by DeliverBall
                // for swing.
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0.431f, -0.363f); 
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.55f, 0.23f);
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(0.26f, 0.05f );
                        break;
                    // Evaluates to (0.65, -0.19).
                    case 4: Marker.transform.localPosition = new Vector3(0.64f + 0.01f, -0.184f - 0.006f); 
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(0.02f + 0.28f, 0.22f); 
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(0.02f + 0.28f, 0.22f); 
                        break;
                    case 7: Marker.transform.localPosition = new Vector3(-0.1f, 0.24f);
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(-0.29f, 0.08f);
                        break;
                    case 9: Marker.transform.localPosition = new Vector3(-0.211f, -0.045f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(0.02f + 0.28f, 0.22f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                Marker.SetActive(false);
            }
            else
            {
                Marker.SetActive(true);
                switch (ball)
                {
                    case 1: Marker.transform.localPosition = new Vector3(0f, -0.37f);
                        break;
                    case 2: Marker.transform.localPosition = new Vector3(0.23f, 0.27f); 
                        break;
                    case 3: Marker.transform.localPosition = new Vector3(-0.07f, 0.05f); 
                        break;
                    case 4: Marker.transform.localPosition = new Vector3(0.17f, -0.08f); 
                        break;
                    case 5: Marker.transform.localPosition = new Vector3(-0.01f, 0.24f); 
                        break;
                    case 6: Marker.transform.localPosition = new Vector3(0.23f, 0.27f); 
                        break;
                    case 7: Marker.transform.localPosition = new Vector3(-0.4f, 0.24f); 
                        break;
                    case 8: Marker.transform.localPosition = new Vector3(-0.16f, 0.17f);
                        break;
                    case 9: Marker.transform.localPosition = new Vector3(-1.12f, -0.36f);
                        break;
                    default: Marker.transform.localPosition = new Vector3(-1.12f, -0.36f);
                        break;
                }
                yield return new WaitForSeconds(3f);
                // Each branch hides the marker 3 s after showing it, so an over's markers never
                // overlap the 6.2 s delivery interval.
                Marker.SetActive(false);
            }
        }
    }
}

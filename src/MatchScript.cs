/*
 * Drives one delivery-and-shot cycle of the batting scene. Start hides the bowler models, shows
 * the batsman that matches MatchManager.RightHanded and runs a three-second on-screen countdown
 * whose end calls StartBowling. StartBowling picks and shows a bowler type, announces it and hands
 * off to BowlerScript. The Hit* methods are gated by the static isBatsmanReady flag. They pick a
 * shot table from the saved bowler type, the ball number and the timing, store the chosen shot in
 * GameConstants.shotNumber and pulse the batsman animator. PowerShot toggles the static
 * isPowerShot flag against the StoreHelper balance, and Update mirrors that flag on the indicator
 * images every frame.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class MatchScript : MonoBehaviour
{

		/// <summary>
		/// Four bowler models, one per bowling side and arm; hideBowlers turns all of them off and
		/// the selection methods turn one back on.
		/// </summary>
		public GameObject _bowler_RSide_RHand ;
		public GameObject _bowler_RSide_LHand ;
		public GameObject _bowler_LSide_RHand ;
		public GameObject _bowler_LSide_LHand ;

		/// <summary>
		/// NonStickerLeft is shown for a right-handed batsman and NonStrickerRight for a
		/// left-handed one.
		/// </summary>
		public GameObject _NonStickerLeft ;
		public GameObject _NonStrickerRight ;

		public BowlerScript _bowlerscript ;

		/// <summary>
		/// Animator of whichever batsman SelectBatsmanSide made active; PlayShotAnimation drives
		/// its ShotNumber parameter, so SelectBatsmanSide must run before any shot is played.
		/// </summary>
		Animator shotAnim;

		public Animator RightHandBatsman;
		public Animator LeftHandBatsman;
		public Image sptPowerShotActive;
		public Image sptPowerShotActive2;
		/// <summary>
		/// Static flag, true while a power shot is armed for the next hit; the shot tables and
		/// Update both read it.
		/// </summary>
		public static bool isPowerShot;
		public Text Timer;
		/// <summary>
		/// Static gate for the Hit* methods: Start clears it, and so does PlayShotAnimation after
		/// each shot, so a hit only registers once another caller sets it true.
		/// </summary>
		public static bool isBatsmanReady;

		/// <summary>
		/// Shot numbers sent to the batsman animator for the three hit directions; ShotSelection
		/// rewrites them before each hit, and they keep old values only when no table case assigns
		/// them.
		/// </summary>
		int leftShot = 0 ;
		int rightShot = 0 ;
		int StraightShot = 0 ;

		/// <summary>
		/// Lets PowerShot act; Start sets it true, PlayShotAnimation clears it two seconds after a
		/// shot, and nothing else in this class sets it true again.
		/// </summary>
		public bool ispowerShotActive;

		public GameObject left_board;
		public GameObject right_board;
		public GameObject center_board;

		/// <summary>
		/// Holds the first instance to be enabled; OnEnable assigns it only while it is null, so
		/// later instances do not replace it.
		/// </summary>
		public static MatchScript _inst ;

		void Start ()
		{
				ispowerShotActive = true;
				hideBowlers ();
				// The countdown coroutine runs here only up to its first one-second wait, so
				// SelectBatsmanSide sets shotAnim well before StartBowling is reached.
				StartCoroutine (TimeKeeper (3));
				SelectBatsmanSide ();
				isBatsmanReady =false ;
				// Both fields start at 0, so on the first Start these defaults always apply and
				// give the Hit* methods a value if ShotSelection matches no bowler type.
				if (leftShot == 0) {
						leftShot = 10;
				}
				if (rightShot == 0) {
						rightShot = 3;
				}
		}

		void OnEnable ()
		{
				// Each time the object is enabled, the target boards are shown only in net
				// practice and hidden otherwise.
				if (GameConstants.isNetPractice) {
						left_board.SetActive (true);
						right_board.SetActive (true);
						center_board.SetActive (true);
				} else {
						left_board.SetActive (false);
						right_board.SetActive (false);
						center_board.SetActive (false);
				}

				if (_inst == null) {
						_inst = this;
				}
		}

		/// <summary>
		/// Turns off all four bowler models so the selection methods can switch on just one.
		/// </summary>
		public void hideBowlers ()
		{
				_bowler_RSide_RHand.SetActive (false);
				_bowler_RSide_LHand.SetActive (false);
				_bowler_LSide_LHand.SetActive (false);
				_bowler_LSide_RHand.SetActive (false);
		}

		/// <summary>
		/// Shows the bowler for MatchManager's batting hand and bowling arm. For example, a
		/// right-handed batsman with a left-arm bowler shows _bowler_RSide_LHand and the left
		/// non-striker.
		/// </summary>
		public void SelectCorrectBowler ()
		{ 
				hideBowlers ();
				if (MatchManager.RightHanded) {
						_NonStickerLeft.SetActive (true);
						_NonStrickerRight.SetActive (false);
						if (MatchManager.RightArmBowler) {
								_bowler_RSide_RHand.SetActive (true);
						} else {
								_bowler_RSide_LHand.SetActive (true);
						}
				} else {
						if (!MatchManager.RightArmBowler) {
								_bowler_LSide_LHand.SetActive (true);
						} else {
								_bowler_LSide_RHand.SetActive (true);
						}
						_NonStickerLeft.SetActive (false);
						_NonStrickerRight.SetActive (true);
				}
		}

		/// <summary>
		/// Outside net practice, or in normal mode, the right-arm bowler for the batting side is
		/// shown and a random bowler type is rolled, then possibly overridden. Otherwise this
		/// method sets no type and keeps the one already on BowlerScript.
		/// </summary>
		public void StartBowling ()
		{ 
				hideBowlers ();
			if (!GameConstants.isNetPractice || GameConstants.isNormalMode) {
					int rand = UnityEngine.Random.Range (1, 13);
					if (MatchManager.RightHanded) {
							_NonStickerLeft.SetActive (true);
							_NonStrickerRight.SetActive (false);
							_bowler_RSide_RHand.SetActive (true);
							// RightArmBowler is forced true in every branch here, so the right-arm
							// model for the side is the one shown.
							MatchManager.RightArmBowler = true;
					} else {
							_bowler_LSide_RHand.SetActive (true);
							_NonStickerLeft.SetActive (false);
							_NonStrickerRight.SetActive (true);
							MatchManager.RightArmBowler = true;
					}
			if (!GameConstants.isNetPractice || GameConstants.isNormalMode) {


				// Integer Range excludes its upper bound, so rand is 1 to 5 and each type has a
				// one-in-five chance before the overrides below.
				rand = UnityEngine.Random.Range (1, 6);
				switch (rand) {
				case 1:
						_bowlerscript.bowlerType = "Fast";
						break;
				case 2:
						_bowlerscript.bowlerType = "Medium";
						break;
				case 3:
						_bowlerscript.bowlerType = "OffSpin";
						break;
				case 4:
						_bowlerscript.bowlerType = "LegSpin";
						break;
				case 5:
						_bowlerscript.bowlerType = "Swing";
						break;
                default:
                        _bowlerscript.bowlerType = "Medium";
                        break;
                }

                // Challenge mode fixes or narrows the type for particular level and match numbers.
                // For example, level 3 match 8 picks OffSpin or LegSpin, since Range(1, 3) yields
                // only 1 or 2; other pairs keep the random roll.
                if (GameConstants.isChallengeMode)
                {
                    int levelNum = TransitionEffect.currentChallengeLvlNum;
                    int matchNum = TransitionEffect.currentChallengeMatchNum;

						if ((levelNum == 1 && matchNum == 5) ||
								(levelNum == 3 && matchNum == 3) ||
								(levelNum == 3 && matchNum == 4) ||
								(levelNum == 3 && matchNum == 9)) {
								_bowlerscript.bowlerType = "Fast";
						} else if (levelNum == 3 && matchNum == 8) {
							switch (UnityEngine.Random.Range(1, 3)) {
								case 1:
									_bowlerscript.bowlerType = "OffSpin"; 
									break;
								case 2:
									_bowlerscript.bowlerType = "LegSpin"; 
									break;
							}
						} else if (levelNum == 4 && matchNum == 3) {
								_bowlerscript.bowlerType = "Medium";
						} else if (levelNum == 4 && matchNum == 9) {
							switch (UnityEngine.Random.Range(1, 3)) {
								case 1:
									_bowlerscript.bowlerType = "Fast"; 
									break;
								case 2:
									_bowlerscript.bowlerType = "Medium"; 
									break;
							}
						}
				}

                // In match 1 of a saved Tournament4 run, the type is redrawn from Fast, Medium and
                // Swing (Range(0, 3) gives 0 to 2). This check runs after the challenge check, so
                // it replaces any earlier choice when it applies.
                if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4" && Knockout_challenges._Current_PremierMatch == 1)
                {
                    int x = UnityEngine.Random.Range(0, 3);
                    if(x == 0)
                        _bowlerscript.bowlerType = "Fast";
                    else if (x == 1)
                        _bowlerscript.bowlerType = "Medium";
                    else if (x == 2)
                        _bowlerscript.bowlerType = "Swing";
                   
                }

				// All bowler visuals are hidden before changeBowler runs with the newly chosen
				// type.
				_bowlerscript.hideAllBowlers ();
						_bowlerscript.changeBowler ();
					}
		} else {
				// In this net-practice branch, a left-handed batsman's non-striker objects are not
				// touched, so they keep whatever state they were left in.
				if (MatchManager.RightHanded) {
						_bowler_RSide_RHand.SetActive (true);
						_NonStickerLeft.SetActive (true);
						_NonStrickerRight.SetActive (false);
						MatchManager.RightArmBowler = true;
				} else {
						_bowler_LSide_RHand.SetActive (true);
						MatchManager.RightArmBowler = true;
				}

				if (GameConstants.isNormalMode) {
						_bowlerscript.hideAllBowlers ();
						_bowlerscript.changeBowler ();
				} else {				
						_bowlerscript.hideAllBowlers ();
						_bowlerscript.ShowCorrectBowler ();
				}
		}

		// Maps the type to the announcement text; a type outside these five leaves the label
		// empty, so the popup reads just "New Over : ".
		string bowler = string.Empty;
		switch (_bowlerscript.bowlerType) {
		case "Fast":
						bowler = "Fast Bowler";
						break;
		case "Medium":
						bowler = "Medium Pacer";
						break;
		case "OffSpin":
						bowler = "Off Spinner";
						break;
		case "LegSpin":
						bowler = "Leg Spinner";
						break;
		case "Swing":
						bowler = "Swing Bowler";
						break;
			}

			// The popup coroutine yields after starting its animation, so
			// BowlerScript.StartBowling runs in the same call and the popup does not delay the
			// delivery.
			StartCoroutine (ShowBowlerName ("New Over : " + bowler));
			 _bowlerscript.StartBowling ();
		}

		/// <summary>
		/// Puts the text on BowlerScript's popup and stops its animation after 2.5 seconds of
		/// scaled time; while Time.timeScale is 0 the wait does not advance.
		/// </summary>
		IEnumerator ShowBowlerName (string name)
		{
				_bowlerscript.BowlerName.text = name;
				_bowlerscript.BowlerNamePopup.GetComponent<Animation> ().Play ();
				yield return new WaitForSeconds (2.5f);
				_bowlerscript.BowlerNamePopup.GetComponent<Animation> ().Stop ();
		}


		/// <summary>
		/// Counts down from sec, updating the label and replaying its animation each second. With 3
		/// the label reads 3, 2, 1 and 0 a second apart, then it hides and StartBowling is called.
		/// sec must be zero or more for the loop to end.
		/// </summary>
		IEnumerator TimeKeeper (int sec)
		{
				Timer.gameObject.SetActive (true);
				Timer.text = sec.ToString (); 
				Timer.GetComponent<Animation> ().Play ();
				while (sec != 0) {	
						yield return new WaitForSeconds (1f);	
						Timer.text = (--sec).ToString ();
						Timer.GetComponent<Animation> ().Play ();
				}
				Timer.GetComponent<Animation> ().Stop ();
				Timer.gameObject.SetActive (false);
				StartBowling ();
		}



		
	
		/// <summary>
		/// Chooses the shot table from the BowlerType string saved in PlayerPrefs, not from
		/// BowlerScript.bowlerType. Fast and Medium share Shots_Medium. An unmatched string runs no
		/// table, so the three shot fields keep their previous values.
		/// </summary>
		void ShotSelection ()
		{
		if (PlayerPrefs.GetString ("BowlerType") == "Fast")
						Shots_Medium ();
		else if (PlayerPrefs.GetString ("BowlerType") == "Medium")
						Shots_Medium ();
		else if (PlayerPrefs.GetString ("BowlerType") == "OffSpin")
						Shots_OffSpin ();
		else if (PlayerPrefs.GetString ("BowlerType") == "LegSpin")
						Shots_LegSpin ();
		else if (PlayerPrefs.GetString ("BowlerType") == "Swing")
						Shots_InSwing ();
		}


		 
	
		/// <summary>
		/// Shows only the batsman model for MatchManager.RightHanded and keeps its animator for
		/// PlayShotAnimation.
		/// </summary>
		public void SelectBatsmanSide ()
		{	
				if (MatchManager.RightHanded) {
						RightHandBatsman.gameObject.SetActive (true);
						LeftHandBatsman.gameObject.SetActive (false);
						shotAnim = RightHandBatsman;
				} else {
						RightHandBatsman.gameObject.SetActive (false);
						LeftHandBatsman.gameObject.SetActive (true);
						shotAnim = LeftHandBatsman;
				}
		}

		/// <summary>
		/// Sets the three shot numbers for the current ball number. Without a power shot, some
		/// cases split on BowlTiming (at most 1, exactly 2, or above) and others roll Range(1, 11);
		/// values 1 to 6 out of 1 to 10 give the first set about 60% of the time. With a power
		/// shot, each case uses one fixed set.
		/// </summary>
		void Shots_Medium ()
		{
				switch (BowlerScript.GetBallNumber ()) {

				case 1:		
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 10;
										StraightShot = 18;
								}
								break;
				case 2:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 5;
												leftShot = 15;
												StraightShot = 18;
										} else {
												rightShot = 6;
												leftShot = 17;
												StraightShot = 18;
										}
								} else {
										rightShot = 6;
										leftShot = 17;
										StraightShot = 18;
								}
								break;	
				case 3:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 7;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 6;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 6;
										leftShot = 16;
										StraightShot = 18;
								}
								break;	
				case 4:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 5;
												leftShot = 13;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 5;
												leftShot = 14;
												StraightShot = 18;
										} else {
												rightShot = 5;
												leftShot = 14;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 10;
										StraightShot = 19;
								}
								break;	
				case 5:
								if (isPowerShot == false) {
					if (UnityEngine.Random.Range(1,11) <= 6) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 13;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 13;
										StraightShot = 19;
								}
								break;	
				case 6:		
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 2;
												leftShot = 14;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 12;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 12;
										StraightShot = 18;
								}
								break;	
						// Ball 7 assigns nothing, so the values from the previous hit or from
						// Start remain; any ball number not listed falls to default.
						case 7:
								break;	
				default:
								rightShot = 2;
								leftShot = 2;
								StraightShot = 18;	
								break;
				}
		}
		
		/// <summary>
		/// Off-spin table in the same pattern as Shots_Medium; ball 5 keeps the previous values and
		/// other unlisted numbers take the default.
		/// </summary>
		void Shots_OffSpin ()
		{
				switch (BowlerScript.GetBallNumber ()) {
				case 1:		
								if (isPowerShot == false) {
					if (UnityEngine.Random.Range(1,11) <= 6) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 8;
												leftShot = 11;
												StraightShot = 18;
										}
								} else {
										rightShot = 8;
										leftShot = 11;
										StraightShot = 18;
								}
								break;
				case 2:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 7;
												leftShot = 14;
												StraightShot = 18;
										} else {
												rightShot = 6;
												leftShot = 12;
												StraightShot = 18;
										}
								} else {
										rightShot = 6;
										leftShot = 12;
										StraightShot = 18;
								}
								break;	
				case 3:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 4;
												leftShot = 13;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 4;
												leftShot = 13;
												StraightShot = 18;
										} else {
												rightShot = 4;
												leftShot = 13;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 13;
										StraightShot = 19;
								}
								break;	
				case 4:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 8;
												leftShot = 11;
												StraightShot = 18;
										}
								} else {
										rightShot = 8;
										leftShot = 11;
										StraightShot = 19;
								}
								break;	
				case 5:
						break;		
				default:
								rightShot = 2;
								leftShot = 2;
								StraightShot = 18;	
								break;
				}
		}


	/// <summary>
	/// Leg-spin table in the same pattern; ball 5 keeps the previous values and other unlisted
	/// numbers take the default.
	/// </summary>
	void Shots_LegSpin ()
	{
				switch (BowlerScript.GetBallNumber ()) {
				case 1:		
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 4;
												leftShot = 9;
												StraightShot = 18;
						} else {
												rightShot = 4;
												leftShot = 12;
												StraightShot = 18;
										}
								} else {
										rightShot = 10;
										leftShot = 12;
										StraightShot = 18;
								}
								break;
						case 2:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 7;
												leftShot = 13;
												StraightShot = 18;
										} else {
												rightShot = 7;
												leftShot = 12;
												StraightShot = 18;
										}
								} else {
										rightShot = 10;
										leftShot = 12;
										StraightShot = 18;
								}
								break;	
				case 3:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 19;
										}
								} else {
										rightShot = 10;
										leftShot = 16;
										StraightShot = 18;
								}
								break;	
				case 4:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 19;
										}
								} else {
										rightShot = 16;
										leftShot = 11;
										StraightShot = 18;
								}
								break;	
				case 5:
									break;	
						default:
								rightShot = 2;
								leftShot = 2;
								StraightShot = 18;	
								break;
				}
		}
	

	/// <summary>
	/// Table used for the Swing type, covering balls 1 to 8 in the same pattern; ball 9 keeps the
	/// previous values.
	/// </summary>
	void Shots_InSwing ()
	{

		
				switch (BowlerScript.GetBallNumber ()) {
				case 1:		
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 10;
										leftShot = 10;
										StraightShot = 18;
								}
								break;
				case 2:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 4;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 4;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 4;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 16;
										StraightShot = 19;
								}
								break;	
				case 3:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 2;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 10;
										leftShot = 10;
										StraightShot = 18;
								}
								break;	
				case 4:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 7;
												leftShot = 14;
												StraightShot = 18;
										} else {
												rightShot = 6;
												leftShot = 14;
												StraightShot = 18;
										}
								} else {
										rightShot = 6;
										leftShot = 12;
										StraightShot = 18;
								}
								break;	
				case 5:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 1;
												leftShot = 11;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 11;
										StraightShot = 19;
								}
								break;	
				case 6:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										} else {
												rightShot = 1;
												leftShot = 9;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 16;
										StraightShot = 19;
								}
								break;	
				case 7:
								if (isPowerShot == false) {
										if (BowlTiming.GetBallTiming () <= 1) { 
												rightShot = 7;
												leftShot = 13;
												StraightShot = 18;
										} else if (BowlTiming.GetBallTiming () == 2) {
												rightShot = 7;
												leftShot = 13;
												StraightShot = 18;
										} else {
												rightShot = 7;
												leftShot = 13;
												StraightShot = 18;
										}
								} else {
										rightShot = 3;
										leftShot = 13;
										StraightShot = 19;
								}
								break;	
				case 8:
								if (isPowerShot == false) {
										if (UnityEngine.Random.Range (1, 11) <= 6) {
												rightShot = 4;
												leftShot = 14;
												StraightShot = 18;
										} else {
												rightShot = 8;
												leftShot = 14;
												StraightShot = 18;
										}
								} else {
										rightShot = 8;
										leftShot = 12;
										StraightShot = 18;
								}
								break;
				case 9:
						break;
				default:
								rightShot = 2;
								leftShot = 2;
								StraightShot = 2;	
								break;
				}
		}
	
		/// <summary>
		/// Holds ShotNumber for one frame, then resets it to 0. The batsman is then unready until
		/// set true again, and PowerShotScript gets the current balance. Two seconds later both
		/// power flags clear, which also stops further PowerShot toggles.
		/// </summary>
		IEnumerator PlayShotAnimation (int num)
		{
				shotAnim.SetInteger ("ShotNumber", num);
				yield return new WaitForSeconds (0f);
				shotAnim.SetInteger ("ShotNumber", 0);
				isBatsmanReady = false;
		PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);

				// Update re-shows an indicator every frame while isPowerShot is still true, so it
				// stays visible until the flag clears two seconds later.
				sptPowerShotActive.gameObject.SetActive (false);
				sptPowerShotActive2.gameObject.SetActive (false);
				yield return new WaitForSeconds (2f);
				ispowerShotActive = false;
				isPowerShot = false;
		}

		/// <summary>
		/// Right and left are mirrored for a left-handed batsman; for example, a left-hander's
		/// right hit plays leftShot. The value is stored in GameConstants.shotNumber before the
		/// animation starts.
		/// </summary>
		public void HitRightShot ()
		{	
				if (isBatsmanReady) {	
						ShotSelection ();
						if (MatchManager.RightHanded) {
								GameConstants.shotNumber = rightShot;
								StartCoroutine (PlayShotAnimation (rightShot));
						} else {		
								GameConstants.shotNumber = leftShot;
								StartCoroutine (PlayShotAnimation (leftShot));
						}
				}
		}

		public void HitLeftShot ()
		{
				if (isBatsmanReady) {	
						ShotSelection ();
						if (MatchManager.RightHanded) {
								GameConstants.shotNumber = leftShot;
								StartCoroutine (PlayShotAnimation (leftShot));
						} else {		
								GameConstants.shotNumber = rightShot;
								StartCoroutine (PlayShotAnimation (rightShot));
						}
				}
		}

		/// <summary>
		/// A straight hit uses the same value for either batting hand.
		/// </summary>
		public void HitStraightShot ()
		{
				if (isBatsmanReady) {	
						ShotSelection ();
						GameConstants.shotNumber = StraightShot;
						StartCoroutine (PlayShotAnimation (StraightShot));
				}
		}

		/// <summary>
		/// Toggles an armed power shot while ispowerShotActive is true. Arming takes one from
		/// StoreHelper.totalPowerShots and disarming returns it, so 1 becomes 0 and then 1 again.
		/// With none left and none armed, the game pauses and the store opens.
		/// </summary>
		public void PowerShot ()
		{ 
		if (ispowerShotActive) {
			if (StoreHelper.totalPowerShots > 0 || isPowerShot) {

							if (isPowerShot == false) {
				StoreHelper.totalPowerShots--;
									isPowerShot = true;
									if (!GameConstants.isNetPractice) {
											sptPowerShotActive.gameObject.SetActive (true);
									} else {
											sptPowerShotActive2.gameObject.SetActive (true);
									}
							} else if (isPowerShot) {
				StoreHelper.totalPowerShots++;
									isPowerShot = false;
									if (!GameConstants.isNetPractice) {
											sptPowerShotActive.gameObject.SetActive (false);
									}
							}
					} else {
							// Pausing stops scaled time; the analytics event records the gameplay
							// counter, which is then reset to 0.
							Time.timeScale = 0f;
							GameConstants.isGamePaused = true;
							MatchManager.instance.PauseGame ();
			FlurryHelper.LogEvent("Power Shot Exhausted", new string[]{"No of Gameplays",New_Challenge_manager.totalGamePlayNum.ToString()});
			New_Challenge_manager.totalGamePlayNum = 0;
							StoreScript._inst.OpenStore ();
					}
				}
		}

		/// <summary>
		/// Sets the power-shot image for the current mode to match isPowerShot every frame,
		/// overriding any image change made elsewhere in between.
		/// </summary>
		void Update ()
		{
				if (isPowerShot) {
						if (!GameConstants.isNetPractice) {
								sptPowerShotActive.gameObject.SetActive (true);
						} else {
								sptPowerShotActive2.gameObject.SetActive (true);
						}
				} else {
						if (!GameConstants.isNetPractice) {
								sptPowerShotActive.gameObject.SetActive (false);
						} else {
								sptPowerShotActive2.gameObject.SetActive (false);
						}
				}
		}

}

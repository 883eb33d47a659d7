/*
 * Each public method prepares the description screen for one match of the first normal level. It
 * records the zero-based challenge index and the level and one-based match numbers in
 * TransitionEffect, sets a fixed title, copies the matching entry of the stored
 * level_1_description array into the description text, and then opens the screen. The array comes
 * from Challange_data_load, which stores sixteen entries for this level, so indices 0 to 15 are in
 * range once it has run. Only the first two methods also turn on MatchManager.showImageEffect.
 */
using UnityEngine;

public class Challange_level_1 : MonoBehaviour {

		/// <summary>
		/// Set by the first instance to wake; later instances keep the existing reference.
		/// </summary>
		public static Challange_level_1 _inst;

		void Awake()
		{
				if (_inst == null) 
				{
					_inst = this;
				}
		}
		
		//*************** New Challange Mode Battles *********************//
		public void Challenge_1()
		{	
				// Challenge_Number is zero-based and equals the index read from
				// level_1_description, while currentMatchNum is one-based, so both here are 0 and
				// 1.
				TransitionEffect._inst.Challenge_Number = 0;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=1;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 1 - Hyderabad 1983";
				// Index 0 is the first Notification stored from the level's JSON array.
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[0].ToString();
				TransitionEffect._inst.Open_description_screen();			
				// Set after the screen has been opened; in this class only this method and
				// Challenge_2 touch the flag.
				MatchManager.showImageEffect = true;
		}
		
		//***************  New Challange Mode Battles *********************//
		 
		public void Challenge_2()
		{
				// Same steps as Challenge_1 with index 1 and match 2, and it also turns on the
				// image effect.
				TransitionEffect._inst.Challenge_Number = 1;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=2;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 2 -Jaipur 1983";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[1].ToString();
				TransitionEffect._inst.Open_description_screen();			
				MatchManager.showImageEffect = true;
		}
		//*************** New Challange BattLes *********************//
		public void Challenge_3()
		{
				// From this method on, the image effect flag is left as is, so any value set
				// earlier stays in place.
				TransitionEffect._inst.Challenge_Number = 2;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=3;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 3- Indore 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[2].ToString();	
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange BattLes *********************//
		public void Challenge_4()
		{
				// Index 3 and match 4: in this class the index is the match number minus one.
				TransitionEffect._inst.Challenge_Number =3;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=4;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 4 - Kolkata 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[3].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_5()
		{
				// The level stays 1 in every method here; only the index, match number, title and
				// text change.
				TransitionEffect._inst.Challenge_Number = 4;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=5;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 5 - Hyderabad 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[4].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_6()
		{
				// Reads the sixth stored Notification (index 5).
				TransitionEffect._inst.Challenge_Number = 5;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=6;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 6 - Pune 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[5].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_7()
		{
				// The title is fixed in code, so only the body text follows the downloaded or
				// bundled JSON.
				TransitionEffect._inst.Challenge_Number = 6;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=7;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 7 - Nagpur 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[6].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_8()
		{
				// Index 7 of the sixteen-entry array; a shorter stored array would fail at this
				// lookup.
				TransitionEffect._inst.Challenge_Number = 7;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=8;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 8 - Jamshedpur 1987";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[7].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_9()
		{
				// Match 9 maps to index 8.
				TransitionEffect._inst.Challenge_Number = 8;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=9;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 9 - Kolkata 1989";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[8].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_10()
		{
				// Match 10 maps to index 9, the tenth stored entry.
				TransitionEffect._inst.Challenge_Number = 9;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=10;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 10 - Chennai 1997";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[9].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_11()
		{
				// Index 10; the stored text order must match this match order, since the index is
				// hard-coded.
				TransitionEffect._inst.Challenge_Number = 10;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=11;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 11 - Hyderabad 1997 ";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[10].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_12()
		{
				// Match 12 maps to index 11.
				TransitionEffect._inst.Challenge_Number = 11;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=12;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 12 - Jaipur 1999";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[11].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_13()
		{
				// Index 12, the thirteenth of sixteen entries.
				TransitionEffect._inst.Challenge_Number = 12;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=13;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 13 - Bangalore 1999";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[12].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_14()
		{
				// Match 14 maps to index 13.
				TransitionEffect._inst.Challenge_Number = 13;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=14;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 14 - Kolkata 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[13].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_15()
		{
				// Index 14, the second-to-last stored entry.
				TransitionEffect._inst.Challenge_Number = 14;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=15;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 15 - Kochi 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[14].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_16()
		{
				// Last match of this level: index 15 is the sixteenth and final entry the loader
				// stores for level 1, so adding a seventeenth method here would also need a larger
				// count in the loader.
				TransitionEffect._inst.Challenge_Number = 15;
				TransitionEffect.currentLvlNum=1;
				TransitionEffect.currentMatchNum=16;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 16 - Vizag 2005";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_1_description")[15].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
}

/*
 * Each public method prepares the description screen for one match of the second normal level. It
 * writes the zero-based challenge index, level 2 and the one-based match number into
 * TransitionEffect, sets a fixed title, copies one entry of the stored level_2_description array
 * into the description text, and opens the screen. Challange_data_load stores twenty-one entries
 * under that key, so the indices 0 to 20 used here all fall inside it once a loader has run.
 * Unlike the first level, no method here changes MatchManager.showImageEffect, so that flag keeps
 * whatever value it already had.
 */
using UnityEngine;

public class Challange_level_2 : MonoBehaviour {

		/// <summary>
		/// Set by the first instance to wake; a later instance does not replace it.
		/// </summary>
		public static Challange_level_2 _inst;
		void Awake()
		{
				if (_inst == null) 
				{
					_inst = this;
				}
		}
		
		//*************** New Challange Battles *********************//
		public void Challenge_1()
		{
				// Challenge_Number is zero-based and also serves as the array index, while
				// currentMatchNum counts from 1, so here they are 0 and 1.
				TransitionEffect._inst.Challenge_Number = 0;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=1;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 1 - Quetta 1978";
				// Reads from the key that the loaders write for i = 1, which holds 21 entries.
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[0].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_2()
		{
				// Match 2 maps to index 1.
				TransitionEffect._inst.Challenge_Number = 1;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=2;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 2 - Sialkot 1978";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[1].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_3()
		{
				// Match 3 maps to index 2; in this class the index is the match number minus one.
				TransitionEffect._inst.Challenge_Number = 2;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=3;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 3 - Sahiwal 1978";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[2].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_4()
		{
				// Index 3, the fourth stored Notification.
				TransitionEffect._inst.Challenge_Number = 3;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=4;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 4 - Gujranwala 1982";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[3].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_5()
		{
				// Match 5 maps to index 4.
				TransitionEffect._inst.Challenge_Number =4;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=5;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 5 - Multan 1982";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[4].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_6()
		{
				// Index 5; the level number stays 2 in every method of this class.
				TransitionEffect._inst.Challenge_Number = 5;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=6;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 6 - Lahore 1982";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[5].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_7()
		{
				// Match 7 maps to index 6.
				TransitionEffect._inst.Challenge_Number = 6;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=7;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 7 - Karachi 1983";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[6].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		 
		public void Challenge_8()
		{
				// Index 7; the title is fixed in code, so only the body follows the loaded JSON.
				TransitionEffect._inst.Challenge_Number = 7;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=8;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 8 - Quetta 1984";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[7].ToString();
				TransitionEffect._inst.Open_description_screen();			
				
		}
		//***************  New Challange Battles *********************//
		public void Challenge_9()
		{
				// Match 9 maps to index 8.
				TransitionEffect._inst.Challenge_Number = 8;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=9;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 9 - Sialkot 1984";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[8].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_10()
		{
				// Index 9, the tenth of twenty-one entries.
				TransitionEffect._inst.Challenge_Number = 9;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=10;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 10 - Peshawar 1985";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[9].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_11()
		{
				// Match 11 maps to index 10.
				TransitionEffect._inst.Challenge_Number = 10;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=11;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 11 - Peshawar 1989";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[10].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_12()
		{
				// Index 11; the JSON array order must follow this match order, since the index is
				// hard-coded.
				TransitionEffect._inst.Challenge_Number = 11;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=12;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 12 - Gujranwala 1989";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[11].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_13()
		{
				// Match 13 maps to index 12.
				TransitionEffect._inst.Challenge_Number = 12;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=13;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 13 - Karachi 1989";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[12].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_14()
		{
				// Index 13, the fourteenth stored entry.
				TransitionEffect._inst.Challenge_Number = 13;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=14;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 14 - Lahore 1989";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[13].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_15()
		{
				// Match 15 maps to index 14.
				TransitionEffect._inst.Challenge_Number = 14;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=15;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 15 - Karachi 1997";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[14].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_16()
		{
				// Index 15; level 2 goes past the sixteen entries of level 1 because its loader
				// count is 21.
				TransitionEffect._inst.Challenge_Number = 15;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=16;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 16 - Lahore 1997";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[15].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_17()
		{
				// Match 17 maps to index 16.
				TransitionEffect._inst.Challenge_Number = 16;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=17;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 17 - Karachi 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[16].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_18()
		{
				// Index 17, the eighteenth stored entry.
				TransitionEffect._inst.Challenge_Number = 17;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=18;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 18 - Rawalpindi 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[17].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_19()
		{
				// Match 19 maps to index 18.
				TransitionEffect._inst.Challenge_Number = 18;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=19;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 19 - Peshawar 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[18].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_20()
		{
				// Index 19, the second-to-last entry of the array.
				TransitionEffect._inst.Challenge_Number = 19;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=20;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 20 - Lahore 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[19].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
		//***************  New Challange Battles *********************//
		public void Challenge_21()
		{
				// Last match of this level: index 20 is the final entry the loader stores for
				// level 2, so adding another method here would also need a larger count in the
				// loader.
				TransitionEffect._inst.Challenge_Number = 20;
				TransitionEffect.currentLvlNum=2;
				TransitionEffect.currentMatchNum=21;
				TransitionEffect._inst.matchDescriptionTitle.text = "MATCH 21 - Lahore 2004";
				TransitionEffect._inst.matchDescription.text	= PlayerPrefsX.GetStringArray("level_2_description")[20].ToString();
				TransitionEffect._inst.Open_description_screen();			
		}
	
}

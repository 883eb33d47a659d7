/*
 * Fills PlayerPrefs string arrays with the per-match text for the six normal levels and the five
 * challenge levels, using India or Pakistan data according to GameConstants.CountrySelected. The
 * online coroutines download JSON and always overwrite the stored arrays; if the request fails or
 * the body does not decode, they start the matching offline coroutine, which parses a bundled JSON
 * text asset instead. The offline coroutines parse only when their check key holds an empty array,
 * so an existing cache is kept. Each path raises a GameConstants loaded flag after all of its
 * arrays are stored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Challange_data_load : MonoBehaviour {

		/// <summary>
		/// Set by the first instance to wake; later instances leave it unchanged.
		/// </summary>
		public static Challange_data_load _inst;

		/// <summary>
		/// JSON keys of the six normal levels; the challenge loaders also use the first five of
		/// these names as their keys.
		/// </summary>
		string[] levels=new string[]{"Challange_level_1","Challange_level_2","Challange_level_3","Challange_level_4","Challange_level_5","Challange_level_6"};
		string[] indiaPakChallengeLevels=new string[]{"Challange_level_1","Challange_level_2","Challange_level_3","Challange_level_4","Challange_level_5"};
		
		public TextAsset normalMatchesDescriptionTextIndia,normalMatchesDescriptionTextPakistan;
		public TextAsset ChallengeDescriptionTextIndia,ChallengeDescriptionTextPakistan;
		
		Hashtable reqData;
		void Awake()
		{
				if (_inst == null) 
				{
					_inst = this;
				}
		}
		public IEnumerator LoadOfflineNormalMatchDescription()
		{
				yield return new WaitForEndOfFrame();
				
				// level_6 is the last key the loop below writes, so a non-empty array there means
				// all six levels were stored earlier and parsing is skipped; in that case this
				// method does not set the loaded flag.
				if(PlayerPrefsX.GetStringArray("level_6_description").Length==0)
				{	
						if(GameConstants.CountrySelected=="India")
						{
							reqData = (Hashtable)MiniJSONModified.jsonDecode(normalMatchesDescriptionTextIndia.text);
						}
						else 
						{
							reqData = (Hashtable)MiniJSONModified.jsonDecode(normalMatchesDescriptionTextPakistan.text);
						}
						for(int i=0;i<6;i++)
						{
							ArrayList parsed_data = reqData[levels[i]] as ArrayList;
							int length=0;
							// Fixed entry counts per level: for example, i = 3 copies 23 entries
							// into level_4_description. Each JSON array needs at least that many
							// objects, and any extra objects are ignored.
							switch(i)
							{
								case 0 :length=16;break;
								case 1 :length=21;break;
								case 2 :length=16;break;
								case 3 :length=23;break;
								case 4 :length=18;break;
								case 5 :length=6;break;
							}
							string []descriptions=new string[length];
							for(int j=0;j<length;j++)
							{
									Hashtable data = parsed_data[j] as Hashtable;
									// Only the Notification field of each entry object is kept.
									descriptions[j]= data["Notification"].ToString();
							}
							// Keys are one-based: i = 0 writes level_1_description, which
							// Challange_level_1 reads.
							PlayerPrefsX.SetStringArray("level_"+(i+1)+"_description",descriptions);	
						}
						GameConstants.normalDescriptionLoaded=true;
				}
		}
		public IEnumerator LoadOfflineChallengesDescription()
		{
				yield return new WaitForEndOfFrame();
				if(PlayerPrefsX.GetStringArray("IndiaPakLevel6Description").Length==0)
				{	
						if(GameConstants.CountrySelected=="India")
						{
							reqData = (Hashtable)MiniJSONModified.jsonDecode(ChallengeDescriptionTextIndia.text);
						}
						if(GameConstants.CountrySelected=="Pakistan")
						{
							reqData = (Hashtable)MiniJSONModified.jsonDecode(ChallengeDescriptionTextPakistan.text);
						}
						// Five challenge levels of ten matches each, and each level stores three
						// parallel arrays indexed by match position.
						for(int i=0;i<5;i++)
						{
							ArrayList parsed_data = reqData[levels[i]] as ArrayList;
							string []descriptions=new string[10];
							string []opponents=new string[10];
							string []rewards=new string[10];
							for(int j=0;j<10;j++)
							{
									Hashtable data = parsed_data[j] as Hashtable;
									descriptions[j]= data["Notification"].ToString();
									opponents[j]= data["Opponent"].ToString();
									rewards[j]= data["Reward"].ToString();	
							}
							
							// For i = 0 the keys are ChallengeLevel1Description,
							// ChallengeLevel1Opponent and ChallengeLevel1Reward, each ten long.
							PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Description",descriptions);
							PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Opponent",opponents);	
							PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Reward",rewards);	
						}
						GameConstants.challengeDescriptionLoaded=true;
				}
		}
		public IEnumerator LoadOnlineNormalMatchDescription()
		{
	      		// Clears the shown description before the download, so no earlier text stays on
	      		// screen while waiting.
	      		TransitionEffect._inst.matchDescription.text = string.Empty;
	
				string	url=string.Empty;

				if(GameConstants.CountrySelected=="India")
				{
					url = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/NormalMatchesDescriptionIndia.json";
				}
				else 
				{
					url = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/NormalMatchesDescriptionPakistan.json";	
				}
					WWW req = new WWW(url);
					// Suspends the coroutine until the request has finished, whether or not it
					// succeeded.
					yield return req;
					// Proceeds only with no request error and a non-null decode result; the
					// pattern binds that result for the cast below, which expects a JSON object at
					// the root.
					if(req.error==null && MiniJSONModified.jsonDecode(req.text) is object decoded)
					{
							Hashtable onlineData = (Hashtable)decoded;
							
							for(int i=0;i<6;i++)
							{
								ArrayList parsed_data = onlineData[levels[i]] as ArrayList;
							
								int length=0;
								switch(i)
								{
									case 0 :length=16;break;
									case 1 :length=21;break;
									case 2 :length=16;break;
									case 3 :length=23;break;
									case 4 :length=18;break;
									case 5 :length=6;break;
								}
								string []descriptions=new string[length];
								for(int j=0;j<length;j++)
								{
										Hashtable data = parsed_data[j] as Hashtable;
										descriptions[j]= data["Notification"].ToString();
								}
								// Written without checking the cache, so online text replaces
								// whatever was stored before.
								PlayerPrefsX.SetStringArray("level_"+(i+1)+"_description",descriptions);	
							}
						GameConstants.normalDescriptionLoaded=true;
					}
					else
					{
						// The offline loader fills the arrays only if level_6_description is still
						// empty, so text from an earlier successful download survives a failed
						// request.
						StartCoroutine(LoadOfflineNormalMatchDescription());
					}
					
		}
		public IEnumerator LoadOnlineChallengeDescription()
		{
	      		TransitionEffect._inst.matchDescription.text = string.Empty;

			string	url=string.Empty;
				if(GameConstants.CountrySelected=="India")
				{
					url = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/ChallengesDescriptionIndia.json";
				}
				else 
				{
					url = "http://www.cricketgames.example/dynamic_values/ind_vs_pak_android/update/ChallengesDescriptionPakistan.json";	
				}
									
					WWW req = new WWW(url);
					yield return req;
					if(req.error==null && MiniJSONModified.jsonDecode(req.text) is object decoded)
					{
							Hashtable onlineData = (Hashtable)decoded;
							
							for(int i=0;i<5;i++)
							{
								ArrayList parsed_data = onlineData[levels[i]] as ArrayList;
	
								string []descriptions=new string[10];
								string []opponents=new string[10];
								string []rewards=new string[10];
								for(int j=0;j<10;j++)
								{
										Hashtable data = parsed_data[j] as Hashtable;
										descriptions[j]= data["Notification"].ToString();
										opponents[j]= data["Opponent"].ToString();
										rewards[j]= data["Reward"].ToString();	
								}
								
								PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Description",descriptions);
								PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Opponent",opponents);	
								PlayerPrefsX.SetStringArray("ChallengeLevel"+(i+1)+"Reward",rewards);	
							}
						GameConstants.challengeDescriptionLoaded=true;
					}
					else
					{
						// Falls back to the bundled asset for the selected country, again parsed
						// only when its check key is empty.
						StartCoroutine(LoadOfflineChallengesDescription());
					}
					
		}
}

/*
 * Sends Unity Analytics custom events once, when the component starts. Six inspector flags each
 * switch on one event, and each flag is paired with a PlayerPrefs key name whose stored value
 * becomes that event's data. Every event carries the runtime platform plus that one value, read as
 * an int for the level, a float for currency and score, and a string for the character and weapon
 * names. The flags are independent, so anywhere from zero to six events are sent.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class Game_Custome_Events : MonoBehaviour {

	/// <summary>
	/// Each flag below enables one event; the string after it names the PlayerPrefs key read for
	/// that event, and it must match the key and value type the game writes.
	/// </summary>
	[Tooltip("Track Level Number")]
	public  bool  is_Level_Number;
	public string Pref_Name_Level_Number_;


	[Space(20)]
	[Tooltip("Track Total Currency In Hand")]
	public  bool  is_Total_Currency;
	public string Pref_Name_Total_Currency_;



	[Space(20)]
	[Tooltip("Track Currency Gained By Playing Game")]
	public  bool  is_Currency_Gain_By_Play;
	public string Pref_Name_Currency_Gain_By_Play_;


	[Space(20)]
	[Tooltip("Track Score/Points In Game")]
	public  bool  is_Score_Point;
	public string Pref_Name_Score_Point_;


	[Space(20)]
	[Tooltip("Track Character/Car Name")]
	public  bool  is_Selected_Character_Name;
	public string Pref_Character_Name_;


	[Space(20)]
	[Tooltip("Track Weapon Name/ID")]
	public  bool  is_Selected_Weapon_Name;
	public string Pref_Weapon_Name_;


	// Use this 1 time
	void Start () {


		if(is_Level_Number){

			string eventName = "Level Number Of Gameplay";

			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			// GetInt returns 0 when the key is missing, so an unset or misspelled key name reports
			// level 0.
			eventData.Add("Level Number", PlayerPrefs.GetInt( Pref_Name_Level_Number_ ) );

			Analytics.CustomEvent(eventName , eventData );


		}


		if(is_Total_Currency){
			
			string eventName = "Total Currency In Hand";
			
			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			eventData.Add("Total Currency", PlayerPrefs.GetFloat( Pref_Name_Total_Currency_ ) );

			Analytics.CustomEvent(eventName , eventData );
			
		}


		if(is_Currency_Gain_By_Play){
			
			string eventName = "Currency Gained By Playing Game";
			
			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			// This event reuses the "Total Currency" parameter name, so it is told apart from the
			// total-currency event only by its event name.
			eventData.Add("Total Currency", PlayerPrefs.GetFloat( Pref_Name_Currency_Gain_By_Play_ ) );
			
			Analytics.CustomEvent(eventName , eventData );
			
		}


		if(is_Score_Point){

			string eventName = "Score-Points In Game";
			
			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			eventData.Add("Score-Points", PlayerPrefs.GetFloat( Pref_Name_Score_Point_ ) );
			
			Analytics.CustomEvent(eventName , eventData );

		}



		if(is_Selected_Character_Name){
		
			string eventName = "Character/Car Name";
			
			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			eventData.Add("Character-Car Name", PlayerPrefs.GetString( Pref_Character_Name_ ) );
			
			Analytics.CustomEvent(eventName , eventData );
			
		}


		if(is_Selected_Weapon_Name){

			string eventName = "Weapon Name/ID In Game";
			
			var eventData = new Dictionary<string, object>();
			eventData.Add("App PlatForm", Application.platform);
			eventData.Add("Weapon Name-ID", PlayerPrefs.GetString( Pref_Weapon_Name_ ) );
			
			Analytics.CustomEvent(eventName , eventData );

		}



	}







}

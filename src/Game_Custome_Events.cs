using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class Game_Custome_Events : MonoBehaviour {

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

			string key_____ = "Level Number Of Gameplay";

			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Level Number", PlayerPrefs.GetInt( Pref_Name_Level_Number_ ) );

			Analytics.CustomEvent(key_____ , val__ );


		}


		if(is_Total_Currency){
			
			string key____ = "Total Currency In Hand";
			
			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Total Currency", PlayerPrefs.GetFloat( Pref_Name_Total_Currency_ ) );

			Analytics.CustomEvent(key____ , val__ );
			
		}


		if(is_Currency_Gain_By_Play){
			
			string key____ = "Currency Gained By Playing Game";
			
			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Total Currency", PlayerPrefs.GetFloat( Pref_Name_Currency_Gain_By_Play_ ) );
			
			Analytics.CustomEvent(key____ , val__ );
			
		}


		if(is_Score_Point){

			string key____ = "Score-Points In Game";
			
			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Score-Points", PlayerPrefs.GetFloat( Pref_Name_Score_Point_ ) );
			
			Analytics.CustomEvent(key____ , val__ );

		}



		if(is_Selected_Character_Name){
		
			string key______ = "Character/Car Name";
			
			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Character-Car Name", PlayerPrefs.GetString( Pref_Character_Name_ ) );
			
			Analytics.CustomEvent(key______ , val__ );
			
		}


		if(is_Selected_Weapon_Name){

			string key1 = "Weapon Name/ID In Game";
			
			var val__ = new Dictionary<string, object>();
			val__.Add("App PlatForm", Application.platform);
			val__.Add("Weapon Name-ID", PlayerPrefs.GetString( Pref_Weapon_Name_ ) );
			
			Analytics.CustomEvent(key1 , val__ );

		}



	}







}

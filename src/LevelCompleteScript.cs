/*
 * Drives the end-of-level screen. Start shows the game-over or complete layout from the "LevelEnd"
 * PlayerPrefs string and, on completion, advances a per-mode unlock counter. Manage_Rate_Us
 * decides whether the rate dialog or the main dialogue opens first. The button handlers show
 * Loading and then load another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class LevelCompleteScript : MonoBehaviour {


	public AudioClip clickSound;
	public GameObject homeButton;
	public GameObject RefreshButton; 
	public GameObject NextButton;
	public GameObject RateDialog;
	public GameObject RateDialogYesButton;
	public GameObject RateDialogNoButton;
	public GameObject overText;
	public GameObject CompleteText;
	public GameObject dialogue;
	public GameObject TimesUptext;
	public GameObject Loading;

	void Start ()
	{

		Manage_Rate_Us ();

		if(PlayerPrefs.GetString("LevelEnd").Equals("GameOver"))
		{
			overText.SetActive(true);
			CompleteText.SetActive(false);
			NextButton.SetActive(false);

			if(PlayerPrefs.GetInt("timeUp") ==1)
			{
				TimesUptext.SetActive(true);
			}
		}
		else
		{
			overText.SetActive(false);
			TimesUptext.SetActive(false);
			CompleteText.SetActive(true);
			NextButton.SetActive(true);
			// Each counter advances only when it equals the level number minus the mode's offset
			// (0 for mode 1, 10 for mode 2, 20 for mode 4) and is below 10, so it reaches at most
			// 10. In mode 2 at Level 13 with unlocking_jeep_pref 3, the counter moves to 4.
			// Replaying Level 12 leaves it at 3, since 12 minus 10 is 2.
			if(PlayerPrefs.GetInt("unlocking_tractor_pref")==PlayerPrefs.GetInt("Level") && PlayerPrefs.GetInt("mode")==1 && PlayerPrefs.GetInt("unlocking_tractor_pref")<10){
			PlayerPrefs.SetInt("unlocking_tractor_pref", PlayerPrefs.GetInt("unlocking_tractor_pref")+1);
				PlayerPrefs.Save ();
			}
			if(PlayerPrefs.GetInt("unlocking_jeep_pref")==PlayerPrefs.GetInt("Level")-10 && PlayerPrefs.GetInt("mode")==2 && PlayerPrefs.GetInt("unlocking_jeep_pref")<10){
				PlayerPrefs.SetInt("unlocking_jeep_pref", PlayerPrefs.GetInt("unlocking_jeep_pref")+1);
				PlayerPrefs.Save ();
			}
			if(PlayerPrefs.GetInt("unlocking_jeep_imposi_pref")==PlayerPrefs.GetInt("Level")-20 && PlayerPrefs.GetInt("mode")==4 && PlayerPrefs.GetInt("unlocking_jeep_imposi_pref")<10){
				PlayerPrefs.SetInt("unlocking_jeep_imposi_pref", PlayerPrefs.GetInt("unlocking_jeep_imposi_pref")+1);
				PlayerPrefs.Save ();
			}
		}
		Debug.Log ("pref"+  PlayerPrefs.GetInt("Level") + "---unk" +PlayerPrefs.GetInt("unlocking_jeep_imposi_pref"));

	}

	public void homeButton_OnClickListener()
	{

		this.Loading.SetActive (true);
		Application.LoadLevel("Home");

	}

	public void RefreshButton_OnClickListener()
	{

		this.Loading.SetActive (true);
		Application.LoadLevel("GamePlay");

	}

	public void NextButton_OnClickListener()
	{

		this.Loading.SetActive (true);
		SceneManager.LoadScene ("ModeSelection");

	}

		IEnumerator Delay_For_(){
		yield return new WaitForSeconds(0.5f);
		// Loads a level-selection scene only for modes 1 and 2; other modes stay on this screen.
		if (PlayerPrefs.GetInt ("mode") == 1) {
			SceneManager.LoadScene ("LevelSelection3");
			
		} else if (PlayerPrefs.GetInt ("mode") == 2) {
			SceneManager.LoadScene ("LevelSelection4");
		}
	}

	public void RateDialogYesButton_YesButton_OnClickListener()
	{

		Application.OpenURL(AdNetwork.rateUsLink());
		PlayerPrefs.SetInt ("rate", 1);
		PlayerPrefs.Save ();
		RateDialog.SetActive(false);
		dialogue.SetActive(true);

	}

	public void RateDialogNoButton_NoButton_OnClickListener()
	{

		RateDialog.SetActive(false);
		dialogue.SetActive(true);

	}


	void Manage_Rate_Us(){


		// The counter cycles 0, 1, 2, 0, so the rate dialog opens on one visit in three, the one
		// where it read 0. A value outside 0 to 2 matches no case and leaves both dialogs as the
		// scene set them.
		switch (PlayerPrefs.GetInt ("Rate_us_bool_manager")) {
		case 0:
			RateDialog.SetActive (true);
			dialogue.SetActive (false);
			PlayerPrefs.SetInt ("Rate_us_bool_manager", PlayerPrefs.GetInt ("Rate_us_bool_manager") + 1);

			break;
		case 1:
			Debug.Log ("rate us");
			RateDialog.SetActive (false);
			dialogue.SetActive (true);
			PlayerPrefs.SetInt ("Rate_us_bool_manager", PlayerPrefs.GetInt ("Rate_us_bool_manager") + 1);

			break;
		case 2:
			PlayerPrefs.SetInt ("Rate_us_bool_manager", 0);
			Debug.Log ("rate us");
			RateDialog.SetActive (false);
			dialogue.SetActive (true);

			break;
		}
		
		Debug.Log ("rtttt" + PlayerPrefs.GetInt ("Rate_us_bool_manager"));
	}

}

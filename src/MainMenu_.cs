/*
 * Handles the main-menu buttons. Play shows the loading panel, asks AdNetwork for an interstitial
 * and loads the ModeSelection scene, while the other buttons open external pages.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
public class MainMenu_ : MonoBehaviour {


	public GameObject Loading_;
	// Awake is called when the script instance is being loaded
	void Awake () {
		// Restores normal time in case an earlier scene left timeScale paused or slowed.
		Time.timeScale = 1;
	}
	
	// Use this for initialization
	void Start () {
	}

	public void PlayButton_OnClickListener()
	{
		this.Loading_.SetActive (true);
		AdNetwork.Chartboost_Interstitial_Show ();
		SceneManager.LoadScene ("ModeSelection");
	}

	public void MoreButton_OnClickListener()
	{
		Application.OpenURL (AdNetwork.moreAppsLink());
	}

	IEnumerator Delay_For_Ad(){
	
		yield return new WaitForSeconds(0.5f);
			SceneManager.LoadScene ("ModeSelection");
	
	}

	public void SendFeedbackMail()
	{

	}

	public void RateDialogYesButton_YesButton_OnClickListener()
	{

		Application.OpenURL(AdNetwork.rateUsLink());
	}
	public void Privacy_YesButton_OnClickListener()
	{

		Application.OpenURL("http://studio.example/privacy.html");
	}


}

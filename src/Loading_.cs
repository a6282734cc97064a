/*
 * Startup scene logic: resets the time scale, initializes the ad network, creates the ad objects
 * unless ads were bought off, then loads SceneName after two seconds.
 */
using UnityEngine;

public class Loading_ : MonoBehaviour {

	public GameObject AdmobBanner_;
	public GameObject AdmobInterstitial_;

	public string SceneName;


	// Use this for initialization
	void Awake () {
		
		Time.timeScale = 1.0f;
		AdNetwork.loadAdNetwork();
		
		// PurchaseResults sets this to 1.
		if(PlayerPrefs.GetInt("removeAds") != 1)
		{
			if(AdmobBanner.instance == null)
				Instantiate(AdmobBanner_);
			
			if(AdmobInterstitial.instance == null)
				Instantiate(AdmobInterstitial_);
		}
	}


	void Start () {
		Invoke("loadMenuLevel", 2.0F);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void loadMenuLevel()
	{
		Application.LoadLevel(SceneName);
	}
}

using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps one interstitial for the whole game. The first instance survives scene loads, and any
/// later copy destroys its own GameObject in Awake.
/// </summary>
public class AdmobInterstitial : MonoBehaviour {
	public static AdmobInterstitial _instance = null;

	/// <summary>
	/// Never returns null. It uses the stored instance, then searches the scene, and otherwise
	/// creates a persistent holder object.
	/// </summary>
	public static AdmobInterstitial instance{
		get{
			if(_instance == null){
				_instance = FindObjectOfType(typeof(AdmobInterstitial)) as AdmobInterstitial;
				if(_instance == null){
					GameObject holder = new GameObject("_admobinterstitial");
					DontDestroyOnLoad(holder);
					// Awake runs inside AddComponent while _instance is still null, so the new
					// component claims the slot and builds its ad before this assignment.
					_instance = holder.AddComponent<AdmobInterstitial>();
				}
			}
			return _instance;
		}
	}

	private InterstitialAd interstitial;

	// Use this for initialization
	void Awake () {
		if(_instance == null){
			_instance = this;
			// Applied to a component, this keeps the whole GameObject alive across scene loads.
			DontDestroyOnLoad(this);
			instantiateInterstitital();
		}else if(this != _instance){
			Destroy(gameObject);
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void instantiateInterstitital() {
		print("[AdmobInterstitial]-> instantiateInterstitital ()");
		interstitial = new InterstitialAd(AdNetwork.AD_MOB_INTERSTITIAL_ID);
	}

	/// <summary>
	/// Needs the ad built in Awake. The handlers are attached on each call.
	/// </summary>
	public void PreLoad_Interstitial(){
		
		// Load the interstitial with the request.
		interstitial.LoadAd(createAdRequest());
		
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleAdOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleAdLeftApplication;
		
	}
	
	AdRequest createAdRequest() {
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0E91E51E146144569CFEEFCDF81F1E47") 
				.AddKeyword("unitygame")
				.Build ();
	}

	public void requestInterstitial() {
		print("[AdmobInterstitial]-> requestInterstitial ()");
		// Create an interstitial.
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("D4B538E3BAAD2B87BE0F01EC215CBC01") 
				.AddKeyword("unity")
				.Build ();

		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		
		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleAdOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.OnAdLeavingApplication += HandleAdLeftApplication;
	}

	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdOpened event received.");
	}

	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received.");
	}

	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdClosed event received.");
	}

	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
	}

	/// <summary>
	/// Shows only an ad that has finished loading. Otherwise it just logs, so a load must be
	/// requested first.
	/// </summary>
	public void show() {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}
}

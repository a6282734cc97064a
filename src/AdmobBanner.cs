/*
 * Keeps a single banner holder across scene loads: the first instance survives loads and later
 * copies are destroyed in Awake, and Start requests a bottom smart banner unless PlayerPrefs
 * "removeAds" is 1.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobBanner : MonoBehaviour {
	public static AdmobBanner instance = null;

	private BannerView bannerView;

	// Use this for initialization
	void Awake () {
		if(instance == null){
			instance = this;
			DontDestroyOnLoad(gameObject);
		}else if(this != instance){
			Destroy(gameObject);
		}
	}

	void Start () {
		requestBanner();
	}

	void requestBanner() {
		if (PlayerPrefs.GetInt("removeAds") == 1) {
			return;
		}
		print("[AdmobBanner]-> requestBanner ()");
		bannerView = new BannerView(AdNetwork.AD_MOB_BANNER_ID, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).Build());
	}

	public void hideBanner() {
		if (bannerView != null) {
			bannerView.Hide();
		}
	}
}

using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's one door to its ads and store links. No interstitial or banner shows while
/// PlayerPrefs "removeAds" is 1.
/// </summary>
public static class AdNetwork {

	public const string AD_MOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000001";
	public const string AD_MOB_BANNER_ID = "ca-app-pub-0000000000000000/0000000002";
	public const string REWARDED_VIDEO_ID = "rewardedVideo";
	const string STUDIO_SITE = "http://studio.example/";

	static AdmobInterstitial started;

	/// <summary>
	/// Starts the ads once per interstitial instance, and listens for the stunt mode's ad events.
	/// </summary>
	public static void loadAdNetwork() {
		AceEvents.showAdd -= OnShowAdd;
		AceEvents.showAdd += OnShowAdd;
		AceEvents.showVideo -= OnShowVideo;
		AceEvents.showVideo += OnShowVideo;
		Advertisement.Initialize("rewarded");
		if (PlayerPrefs.GetInt("removeAds") == 1 || (started != null && started == AdmobInterstitial._instance)) {
			return;
		}
		started = AdmobInterstitial.instance;
		started.requestInterstitial();
	}

	static void OnShowAdd(object obj, EventArgs args) {
		showAdMobInterstitial();
	}

	// A finished video continues the stunt run.
	static void OnShowVideo(object obj, EventArgs args) {
		Advertisement.Show(REWARDED_VIDEO_ID, new ShowOptions { resultCallback = result => {
			WatchVideo watchVideo = UnityEngine.Object.FindObjectOfType<WatchVideo>();
			if (result == ShowResult.Finished && watchVideo) {
				watchVideo.PlayerRestart();
			}
		} });
	}

	public static void showAdMobInterstitial() {
		if (PlayerPrefs.GetInt("removeAds") != 1) {
			AdmobInterstitial.instance.show();
		}
	}

	public static void Game_Over_Pause_Ads() {
		showAdMobInterstitial();
	}

	public static void Chartboost_Interstitial_Show() {
		showAdMobInterstitial();
	}

	public static void hideAdmob() {
		if (AdmobBanner.instance != null) {
			AdmobBanner.instance.hideBanner();
		}
	}

	public static string rateUsLink() {
		return STUDIO_SITE + "rate.html";
	}

	public static string moreAppsLink() {
		return STUDIO_SITE + "apps.html";
	}
}

// Stand-in for the mobile ads SDK (an ad service: no ad server here). A requested ad is loaded at
// once; Show raises opening, then closed, and records that it showed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public interface IMobileAdsClient { void Initialize(string appId); }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		public List<string> TestDevices = new List<string>(), Keywords = new List<string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();
			public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
			public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
			public AdRequest Build() { return request; }
		}
	}

	public class CustomNativeTemplateAd { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded, OnAdFailedToLoad, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}
		public bool IsLoaded() { return loaded; }
		public void Show()
		{
			if (!loaded) return;
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
			EngineHost.Record("[InterstitialAd] shown " + adUnitId);
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}
	}

	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }

	public class BannerView
	{
		readonly string adUnitId;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		/// <summary>
		/// Records the banner as shown at once, with no request sent; the SDK fetches the ad from
		/// its server first.
		/// </summary>
		public void LoadAd(AdRequest request) { Show(); }
		public void Show() { EngineHost.Record("[BannerView] shown " + adUnitId); }
		public void Hide() { EngineHost.Record("[BannerView] hidden " + adUnitId); }
	}
}

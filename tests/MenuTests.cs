/*
 * Covers the start-up and menu flow: the splash and loading screens, the main menu's buttons, the
 * daily bonus, mode selection, the single ad objects and analytics events. RegisterSplash
 * registers a scene whose builder makes new ad prefabs on every load, so reloading can be checked
 * to keep one of each. The tests read the active scene, stored prefs, active flags and counted log
 * lines.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// The builder runs on each load, hands the banner and interstitial to either the loading
	/// screen or the splash, and points both at Home.
	/// </summary>
	static void RegisterSplash(string name, bool loading = false)
	{
		EngineHost.RegisterScene(name, () =>
		{
			GameObject banner = EngineHost.Prefab("AdmobBanner");
			banner.AddComponent<AdmobBanner>();
			GameObject interstitial = EngineHost.Prefab("AdmobInterstitial");
			interstitial.AddComponent<AdmobInterstitial>();
			if (loading)
				Build<Loading_>("Loading", l => { l.SceneName = "Home"; l.AdmobBanner_ = banner; l.AdmobInterstitial_ = interstitial; });
			else
				Build<SpalshScreen>("Splash", s => { s.SceneName = "Home"; s.AdmobBanner_ = banner; s.AdmobInterstitial_ = interstitial; });
		});
	}

	/// <summary>
	/// The splash keeps the screen awake and switches to Home between 1.9 and 2.1 seconds. Loading
	/// it again builds more ad prefabs, yet one banner and one interstitial remain, and the banner
	/// is shown once.
	/// </summary>
	[Fact]
	public void SplashMakesTheAdsOnceAndLoadsTheMenuAfterTwoSeconds()
	{
		RegisterSplash("Splash");
		EngineHost.LoadScene("Splash");
		EngineHost.Run(1.9f);
		Assert.Equal("Splash", Scene);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		EngineHost.Run(0.2f);
		Assert.Equal("Home", Scene);
		EngineHost.LoadScene("Splash");
		EngineHost.Run(2.1f);
		Assert.Single(Object.FindObjectsOfType<AdmobBanner>());
		Assert.Single(Object.FindObjectsOfType<AdmobInterstitial>());
		Assert.Equal(1, Count("[BannerView] shown"));

		// With removeAds saved, the loading screen still reaches Home but leaves no ad objects.
		EngineHost.Reset();
		PlayerPrefs.SetInt("removeAds", 1);
		RegisterSplash("Loading", true);
		EngineHost.LoadScene("Loading");
		EngineHost.Run(2.1f);
		Assert.Equal("Home", Scene);
		Assert.Empty(Object.FindObjectsOfType<AdmobBanner>());
		Assert.Empty(Object.FindObjectsOfType<AdmobInterstitial>());
	}

	/// <summary>
	/// Play shows the loading object and an interstitial at once, and the mode selection scene
	/// follows on the next frame. Each link button logs an OpenURL line.
	/// </summary>
	[Fact]
	public void MainMenuPlayShowsAnAdAndLoadsModeSelection()
	{
		AdNetwork.loadAdNetwork();
		GameObject loading = Make("Loading", null, false);
		MainMenu_ menu = Build<MainMenu_>("MainMenu", m => m.Loading_ = loading);
		menu.PlayButton_OnClickListener();
		Assert.True(loading.activeSelf);
		Assert.True(Logged("[InterstitialAd] shown"));
		EngineHost.Frame();
		Assert.Equal("ModeSelection", Scene);

		menu = Build<MainMenu_>("MainMenu", m => m.Loading_ = loading);
		menu.MoreButton_OnClickListener();
		menu.RateDialogYesButton_YesButton_OnClickListener();
		menu.Privacy_YesButton_OnClickListener();
		Assert.True(Logged("OpenURL " + AdNetwork.moreAppsLink()));
		Assert.True(Logged("OpenURL " + AdNetwork.rateUsLink()));
		Assert.True(Logged("OpenURL http://studio.example/privacy.html"));
	}

	/// <summary>
	/// Builds the bonus with the main menu hidden and all four day locks active.
	/// </summary>
	static dailyBonus DailyBonus()
	{
		return Build<dailyBonus>("Bonus", b =>
		{
			b.mainMenu = Make("Menu", null, false);
			b.dailerewardmenu = Make("Reward");
			b.dayLocks = new[] { Make("Lock1"), Make("Lock2"), Make("Lock3"), Make("Lock4") };
		});
	}

	/// <summary>
	/// Day 1 pays 10: 5 stored coins become 15, in prefs and in TotalCurrency.Static. The reward
	/// menu closes and the main menu opens, and only the first lock is off after waking.
	/// </summary>
	[Fact]
	public void DailyBonusPaysIntoTheCoinBalance()
	{
		PlayerPrefs.SetFloat("TotalCoins", 5);
		dailyBonus bonus = DailyBonus();
		EngineHost.Frame();
		Assert.False(bonus.dayLocks[0].activeSelf);
		Assert.True(bonus.dayLocks[1].activeSelf);
		bonus.OnbuttonClick("day1");
		Assert.Equal(15f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(15, TotalCurrency.Static.totalCurrency);
		Assert.True(bonus.mainMenu.activeSelf);
		Assert.False(bonus.dailerewardmenu.activeSelf);
	}

	/// <summary>
	/// Two clicks on one day leave 10 coins and a stored count of 2.
	/// </summary>
	[Fact]
	public void DailyBonusPaysOnceADayByTheStoredCount()
	{
		string today = System.DateTime.Now.DayOfYear.ToString();
		dailyBonus bonus = DailyBonus();
		bonus.OnbuttonClick("day2");
		bonus.OnbuttonClick("day3");
		Assert.Equal(10f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("AlreadyGivenDayCount"));

		// The payout follows the stored count, not the button: counts 0 to 3 pay 10, 20, 30 and
		// 40, and a count of 4 pays nothing. Today's key, the day of the year, is blanked each
		// round so the day counts as unpaid.
		int[] paid = { 10, 20, 30, 40, 0 };
		for (int count = 0; count < paid.Length; count++)
		{
			PlayerPrefs.SetFloat("TotalCoins", 0);
			PlayerPrefs.SetString(today, "");
			PlayerPrefs.SetInt("AlreadyGivenDayCount", count);
			bonus.OnbuttonClick("day4");
			Assert.Equal(paid[count], PlayerPrefs.GetFloat("TotalCoins"));
		}

		// With today marked and a count of 2, the reward menu stays closed, the third lock is off
		// and the first stays on.
		PlayerPrefs.SetString(today, "Awarded");
		PlayerPrefs.SetInt("AlreadyGivenDayCount", 2);
		bonus = DailyBonus();
		EngineHost.Frame();
		Assert.False(bonus.dailerewardmenu.activeSelf);
		Assert.False(bonus.dayLocks[2].activeSelf);
		Assert.True(bonus.dayLocks[0].activeSelf);

		// With today blank and a count of 3 the menu opens. After a day4 click, a rebuilt bonus
		// keeps it closed.
		PlayerPrefs.SetString(today, "");
		PlayerPrefs.SetInt("AlreadyGivenDayCount", 3);
		bonus = DailyBonus();
		EngineHost.Frame();
		Assert.True(bonus.dailerewardmenu.activeSelf);
		Assert.False(bonus.dayLocks[3].activeSelf);
		bonus.OnbuttonClick("day4");
		bonus = DailyBonus();
		EngineHost.Frame();
		Assert.False(bonus.dailerewardmenu.activeSelf);
	}

	/// <summary>
	/// Waking stores mode 2. A button stores its index, logs the click sound and loads the garage
	/// within two frames, and Back returns to Home on the next frame.
	/// </summary>
	[Fact]
	public void ModeSelectionStoresTheModeAndLoadsTheGarage()
	{
		MainCamera();
		ModeSelection modes = Build<ModeSelection>("Modes", m => m.clickSound = Clip("click"));
		EngineHost.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("mode"));
		modes.myBtnUpFunctions(1);
		Assert.Equal(1, PlayerPrefs.GetInt("mode"));
		Assert.True(Logged("PlayOneShot click"));
		Frames(2);
		Assert.Equal("Garage_demo_01", Scene);
		modes = Build<ModeSelection>("Modes");
		modes.Back_Butten();
		EngineHost.Frame();
		Assert.Equal("Home", Scene);
	}

	/// <summary>
	/// Before loading, show only logs "not ready", and the interstitial holder already exists under
	/// its fixed name. Two loads make one request, and one show logs the open handler and one shown
	/// line.
	/// </summary>
	[Fact]
	public void InterstitialAndBannerAreOneEachAndStopAfterRemoveAds()
	{
		AdmobInterstitial.instance.show();
		Assert.True(Logged("Interstitial is not ready yet."));
		Assert.Equal("_admobinterstitial", AdmobInterstitial.instance.name);
		AdNetwork.loadAdNetwork();
		AdNetwork.loadAdNetwork();
		Assert.Equal(1, Count("requestInterstitial"));
		AdNetwork.showAdMobInterstitial();
		Assert.True(Logged("HandleAdOpened"));
		Assert.Equal(1, Count("[InterstitialAd] shown"));

		// The second banner is destroyed on its first frame, and the first one stays the instance
		// with a single shown line.
		AdmobBanner first = Build<AdmobBanner>("Banner");
		AdmobBanner second = Build<AdmobBanner>("Banner2");
		EngineHost.Frame();
		Assert.True(second == null);
		Assert.Same(first, AdmobBanner.instance);
		Assert.Equal(1, Count("[BannerView] shown"));

		// After remove ads the banner is hidden, and neither later interstitial call adds a second
		// shown line.
		AdmobInterstitial.instance.PreLoad_Interstitial();
		Build<PurchaseResults>("Store").Fulfill(new Product("com.pradojeep.carstunt.removead"));
		Assert.True(Logged("[BannerView] hidden"));
		AdNetwork.Game_Over_Pause_Ads();
		AdNetwork.Chartboost_Interstitial_Show();
		Assert.Equal(1, Count("[InterstitialAd] shown"));

		// After the holder is destroyed, a new interstitial built in the scene logs "not ready"
		// again.
		UnityEngine.Object.Destroy(AdmobInterstitial.instance.gameObject);
		EngineHost.Frame();
		Build<AdmobInterstitial>("SceneInterstitial").show();
		Assert.Equal(2, Count("Interstitial is not ready yet."));
	}

	/// <summary>
	/// Only the two enabled events are sent, each with the platform and the value read from its
	/// given pref name.
	/// </summary>
	[Fact]
	public void AnalyticsSendsTheChosenEventsWithTheirSavedValues()
	{
		PlayerPrefs.SetInt("Level", 3);
		PlayerPrefs.SetString("Car", "Jeep");
		Build<Game_Custome_Events>("Analytics", a =>
		{
			a.is_Level_Number = true; a.Pref_Name_Level_Number_ = "Level";
			a.is_Selected_Character_Name = true; a.Pref_Character_Name_ = "Car";
		});
		EngineHost.Frame();
		Assert.True(Logged("[Analytics] Level Number Of Gameplay {App PlatForm=Android, Level Number=3}"));
		Assert.True(Logged("[Analytics] Character/Car Name {App PlatForm=Android, Character-Car Name=Jeep}"));
		Assert.Equal(2, Count("[Analytics]"));
	}
}

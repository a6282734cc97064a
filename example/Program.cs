// The start: does the engine's part and no more. It builds the game's first scene (the splash),
// registers "Home" as the scene file would hold it, runs frames until "Home" is active, presses
// Play in the main menu, runs a frame, and shows the log and the active scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
	static void Main()
	{
		EngineHost.RegisterScene("Splash", () =>
		{
			GameObject banner = EngineHost.Prefab("AdmobBanner");
			banner.AddComponent<AdmobBanner>();
			GameObject interstitial = EngineHost.Prefab("AdmobInterstitial");
			interstitial.AddComponent<AdmobInterstitial>();

			// Built inactive so the fields are set before Awake, as a scene file's are.
			GameObject splash = new GameObject("SplashScreen");
			splash.SetActive(false);
			SpalshScreen screen = splash.AddComponent<SpalshScreen>();
			screen.SceneName = "Home";
			screen.AdmobBanner_ = banner;
			screen.AdmobInterstitial_ = interstitial;
			splash.SetActive(true);
		});
		EngineHost.RegisterScene("Home", () =>
		{
			GameObject menu = new GameObject("MainMenu");
			menu.SetActive(false);
			GameObject loading = new GameObject("Loading");
			loading.transform.SetParent(menu.transform);
			loading.SetActive(false);
			menu.AddComponent<MainMenu_>().Loading_ = loading;

			GameObject mainMenu = new GameObject("MenuButtons");
			GameObject rewardMenu = new GameObject("DailyRewardMenu");
			dailyBonus bonus = menu.AddComponent<dailyBonus>();
			bonus.mainMenu = mainMenu;
			bonus.dailerewardmenu = rewardMenu;
			bonus.dayLocks = new GameObject[4];
			for (int i = 0; i < 4; i++) bonus.dayLocks[i] = new GameObject("DayLock" + (i + 1));
			menu.SetActive(true);
		});

		EngineHost.LoadScene("Splash");
		Show();
		for (int i = 0; i < 500 && SceneManager.GetActiveScene().name != "Home"; i++) EngineHost.Frame();
		Show();
		EngineHost.Frame();
		Console.WriteLine("> Play pressed");
		UnityEngine.Object.FindObjectOfType<MainMenu_>().PlayButton_OnClickListener();
		EngineHost.Frame();
		Show();
	}

	static void Show()
	{
		Console.WriteLine("> Active scene: " + SceneManager.GetActiveScene().name + " (t = " + Time.time.ToString("0.00") + " s)");
	}
}

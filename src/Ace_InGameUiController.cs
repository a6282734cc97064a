using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// The stunt level's HUD and menus, driven by AceEvents: the nitrous bar, the coins shown, the end
/// menu that follows the car's state, the fail menu on a crash, and the HUD back after a
/// checkpoint reset.
/// </summary>
public class Ace_InGameUiController : MonoBehaviour {

	public static Ace_InGameUiController Static;

	public GameObject Hud;
	public Image NitrousBar;
	public Text CoinsText;
	public GameObject LevelCompleteMenu;
	public GameObject LevelFailMenu;
	public GameObject WatchVideoMenu;

	void Awake() {
		Static = this;
	}

	void OnEnable() {
		AceEvents.UpdateNitrous += UpdateNitrous;
		AceEvents.AddCoins += AddCoins;
		AceEvents.OnGameEnd += OnGameEnd;
		AceEvents.AceActionCall += OnAceAction;
		AceEvents.OnCheckPointReset += OnCheckPointReset;
	}

	void OnDisable() {
		AceEvents.UpdateNitrous -= UpdateNitrous;
		AceEvents.AddCoins -= AddCoins;
		AceEvents.OnGameEnd -= OnGameEnd;
		AceEvents.AceActionCall -= OnAceAction;
		AceEvents.OnCheckPointReset -= OnCheckPointReset;
	}

	public void HideHud() {
		Hud.SetActive(false);
	}

	void UpdateNitrous(object obj, EventArgs args) {
		NitrousBar.fillAmount = (float)obj;
	}

	// A picked coin goes into the one coin balance, which the HUD shows.
	void AddCoins(object obj, EventArgs args) {
		TotalCurrency.Static.AddCurrency((int)obj);
		CoinsText.text = TotalCurrency.Static.totalCurrency.ToString();
	}

	// Both cars raise OnGameEnd while still in the state that ended the run.
	void OnGameEnd(object obj, EventArgs args) {
		CarUserControl carUser = FindObjectOfType<CarUserControl>();
		Car car = FindObjectOfType<Car>();
		bool won = (carUser && carUser.currentState == PlayerStates.Succeeded) || (car && car.currentState == PlayerStates.Succeeded);
		HideHud();
		LevelCompleteMenu.SetActive(won);
		LevelFailMenu.SetActive(!won);
	}

	void OnAceAction(object obj, EventArgs args) {
		if (obj != null && obj.ToString().Contains("crashCar")) {
			HideHud();
			WatchVideoMenu.SetActive(true);
		}
	}

	void OnCheckPointReset(object obj, EventArgs args) {
		Hud.SetActive(true);
		WatchVideoMenu.SetActive(false);
		LevelFailMenu.SetActive(false);
	}
}

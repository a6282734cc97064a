/*
 * Runs the mission gameplay scripts in a hand-built scene and checks their effects on objects,
 * texts, PlayerPrefs keys and the loaded scene. Mission builds the shared fixture into the fields
 * below. Most tests call it and then EngineHost.Frame, so startup code runs before any assertion.
 * Scripts pass values to one another through PlayerPrefs keys such as mode, Level, LevelEnd and
 * the unlock counters, so each test writes the keys it depends on before it builds objects. Timed
 * steps are advanced with EngineHost.Run, and EngineHost.Reset separates the several scenes that
 * some tests build in turn.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// Filled by Mission and read by the tests. CargoIkAndPickups declares locals named player and
	/// shift that shadow these, because it builds its own scene without Mission.
	/// </summary>
	SurvivalLevelsManager levels;
	GameController game;
	GameObject player, vehicle, level, third;
	Vehicle_Shift shift;

	/// <summary>
	/// Returns the Text on one child. FailDialogue's child 2 is the Text the result message is
	/// expected in, so the tests call Child(game.FailDialogue, 2).
	/// </summary>
	static Text Child(GameObject parent, int index) { return parent.transform.GetChild(index).GetComponent<Text>(); }

	/// <summary>The GamePlay scene: levels with their start points, the player, the vehicles and the UI.</summary>
	void Mission(int mode = 1, int levelNumber = 1)
	{
		// Both keys are written before any object exists, because the scripts built below read
		// them at startup. Mission(1, 10), for example, selects mode 1 and level 10.
		PlayerPrefs.SetInt("mode", mode);
		PlayerPrefs.SetInt("Level", levelNumber);
		MainCamera();
		player = Make("Player");
		player.tag = "Player";
		third = Make("ThirdPerson");
		With<Animator>(third);
		vehicle = Make("Vehicles");
		// Seven cars are made inactive under Vehicles, so only the car the scene turns on is
		// active. With SelectedCArs set to 1, the first test expects Car1, child 1, to be the one
		// enabled.
		for (int i = 0; i < 7; i++)
		{
			GameObject car = Make("Car" + i, vehicle.transform, false);
			car.tag = "Vehicle";
			With<Rigidbody>(car);
			With<RCC_CarControllerV3>(car);
			With<RCCEnterExitCar>(car).player = player;
			// The collider sits at Car/Body/Collider, which is why the tests reach it with
			// GetChild(0) three times.
			Make("Collider", Make("Body", car.transform).transform).AddComponent<BoxCollider>();
		}
		// The switch buttons are created inactive (the false argument), so a test can see the
		// script turn each one on.
		shift = With<Vehicle_Shift>(player);
		shift.Vehicle_Object = new[] { Make("VehicleControls", null, false) };
		With<RCC_DashboardInputs>(shift.Vehicle_Object[0]);
		shift.Control_Switch = Make("EnterTruck", null, false);
		shift.Jeep_Switch = Make("EnterJeep", null, false);
		shift.Player_Switch_ = Make("ExitButton", null, false);
		shift.ThirdPerson_ = third;
		shift.charcter_object = new[] { Make("CharacterControls") };
		shift.Vehicle_ = vehicle;
		// All ten arrows start active. After entering a vehicle, the tests expect Arrow0 to stay
		// on and Arrow1 to be off.
		shift.Arrow_Object = new GameObject[10];
		for (int i = 0; i < 10; i++) shift.Arrow_Object[i] = Make("Arrow" + i);
		Text objectiveText = MakeText("ObjectiveText");
		shift.Objective_Text = objectiveText;

		// Levels stays inactive until every reference of the SurvivalLevelsManager added to it
		// below is set. A component on an inactive object gets no startup calls until the object
		// is activated.
		GameObject levelsObject = Make("Levels", null, false);
		level = Make("Level" + levelNumber, levelsObject.transform, false);
		// These positions are where the first test expects the player and the vehicle root to be
		// moved.
		Make("PlayerStart", level.transform).transform.position = new Vector3(1, 0, 2);
		Make("VehicleStart", level.transform).transform.position = new Vector3(5, 0, 2);
		// PlayerStart and VehicleStart are children 0 and 1, so Target2 to Target4 become children
		// 2 to 4. The level-end test checks that child 4 gets hidden.
		for (int i = 2; i < 5; i++) Make("Target" + i, level.transform);
		Levels_Objectives objectives = With<Levels_Objectives>(level);
		objectives.Is_Tractor_Level1 = true;
		objectives.msg = "Take the truck to the farm.";

		GameObject objectiveDialogue = Make("ObjectiveDialogue", null, false);
		MakeText("Message", Make("Panel", objectiveDialogue.transform).transform);
		// Child 0 of the dialogue is Panel, so this adds a second Message under Panel.
		// NextObjective_Message_Display is expected to write into this one, Panel's child 1, and
		// to hide OkRow, the dialogue's child 1.
		MakeText("Message", objectiveDialogue.transform.GetChild(0));
		Make("OkRow", objectiveDialogue.transform);
		GameObject fail = Make("FailDialogue", null, false);
		// Text2 is the third child, the one read through Child(fail, 2).
		for (int i = 0; i < 3; i++) MakeText("Text" + i, fail.transform);
		GameObject switchButton = Make("SwitchControl");
		// Every reference is assigned in the callback before the first frame the tests run.
		game = Build<GameController>("GameController", g =>
		{
			g.Vehicle = vehicle;
			g.PauseDialogue = Make("Pause", null, false);
			g.MAinCanvas = Make("MainCanvas");
			g.GeneralCanvas = Make("GeneralCanvas");
			g.ObjectiveDialogue = objectiveDialogue;
			g.ObjectiveDialogue_Ok_Btn = With<Button>(Make("Ok"));
			g.FailDialogue = fail;
			g.GeneralCanvas_Objects = new[] { Make("Controls", null, false), Make("Timer", null, false) };
			g.fade_Bg = With<Animation>(Make("Fade", null, false));
			g.ThirdpersonPlayer_ = third;
			g.SwitchControl_Btn = With<Image>(switchButton);
			With<Button>(switchButton);
			g.PlayerControl_Btn = Make("PlayerControl");
			g.mini_map = Build<MapCanvasController>("MiniMap", m => { m.fps_Player = player.transform; m.chrt_Player = third.transform; });
			g.Vehicle_obj = new GameObject[0];
		});
		levels = With<SurvivalLevelsManager>(levelsObject);
		// The array has levelNumber slots and only the last one is filled. For example, level 10
		// gives ten slots with only index 9 set.
		levels.AllLevels = new GameObject[levelNumber];
		levels.AllLevels[levelNumber - 1] = level;
		levels.game_Controller = game;
		levels.ObjectiveDialogue_text = MakeText("DialogueText");
		levels.Objective_Text = objectiveText;
		levels.vehicle = vehicle;
		levels.player = player;
		// Both fields point to the same manager.
		game.All_Levels = game.slm = levels;
		// Activating here starts the manager only after all of its references are assigned.
		levelsObject.SetActive(true);
	}

	[Fact]
	public void MissionStartPlacesThePlayerAndShowsTheObjective()
	{
		// Car index 1 is selected. The assertions below expect Car1 to be active and to be the car
		// controller on the dashboard inputs.
		PlayerPrefs.SetInt("SelectedCArs", 1);
		Mission();
		EngineHost.Frame();
		Assert.True(level.activeSelf);
		Assert.Equal(new Vector3(1, 0, 2), player.transform.position);
		Assert.Equal(new Vector3(5, 0, 2), vehicle.transform.position);
		Assert.True(vehicle.transform.GetChild(1).gameObject.activeSelf);
		// The dashboard must be bound to the selected car's controller, not to any other car's.
		Assert.Same(vehicle.transform.GetChild(1).GetComponent<RCC_CarControllerV3>(), shift.Vehicle_Object[0].GetComponent<RCC_DashboardInputs>().currentCarController);
		Assert.Equal("Find And Drive Truck!", levels.Objective_Text.text);
		Assert.Equal("Take the truck to the farm.", levels.ObjectiveDialogue_text.text);
		Assert.True(game.ObjectiveDialogue.activeSelf);
		Assert.False(game.MAinCanvas.activeSelf);

		// The OK button should hide the dialogue, show every GeneralCanvas object and start the
		// fade animation.
		game.ObjectiveDialogueOk_Button_Click();
		Assert.False(game.ObjectiveDialogue.activeSelf);
		Assert.All(game.GeneralCanvas_Objects, o => Assert.True(o.activeSelf));
		Assert.True(game.fade_Bg.isPlaying);
		// The mini-map is expected to follow the player's position after one frame.
		player.transform.position = new Vector3(7, 0, 9);
		EngineHost.Frame();
		Assert.Equal(new Vector3(7, 0, 9), game.mini_map.transform.position);

		// Reads the private static delegate field through reflection and invokes it directly. If
		// the field is renamed, GetField returns null and the test throws.
		var raise = (ObjectiveType_dele)typeof(SurvivalLevelsManager).GetField("ObjectiveType_Name_Event", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		raise("Hay", 3);
		Assert.True(Logged("name---Hay---counter3"));
	}

	[Fact]
	public void EnteringAndLeavingTheVehicleSwitchesControlsAndArrows()
	{
		Mission();
		EngineHost.Frame();
		// This is Car0's Body collider. It is tagged here because Mission tagged only the car
		// root, and the trigger code checks the tag of the collider it receives.
		Collider truck = vehicle.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<BoxCollider>();
		truck.tag = "Vehicle";
		Trigger(shift, "OnTriggerStay", truck);
		Assert.True(shift.Control_Switch.activeSelf);
		// The first Control_Shift enters the vehicle. The second one, further down, leaves it and
		// restores the third-person player.
		shift.Control_Shift();
		Assert.False(shift.Control_Switch.activeSelf);
		Assert.True(shift.Player_Switch_.activeSelf);
		Assert.False(third.activeSelf);
		Assert.True(shift.Vehicle_Object[0].activeSelf);
		Assert.True(shift.Arrow_Object[0].activeSelf);
		Assert.False(shift.Arrow_Object[1].activeSelf);
		Assert.Equal("Go To Destination In Time!", shift.Objective_Text.text);
		// GetIn and GetOut on the levels manager toggle the car's canControl and the player's
		// active state.
		levels.GetIn();
		Assert.True(vehicle.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().canControl);
		Assert.False(player.activeSelf);
		levels.GetOut();
		Assert.True(player.activeSelf);

		shift.Control_Shift();
		Assert.True(third.activeSelf);
		Assert.False(shift.Vehicle_Object[0].activeSelf);
		// Mission built seven cars under Vehicles, so a count of eight shows that one more child
		// was added there during the enter and exit.
		Assert.Equal(8, vehicle.transform.childCount);
		Trigger(shift, "OnTriggerExit", truck);
		Assert.False(shift.Control_Switch.activeSelf);

		// This GetIn shares the same Control_Switch. A collision with the Vehicle-tagged collider
		// shows it, and one with an untagged Rock hides it.
		GetIn getIn = Build<GetIn>("Door", g => g.Control_Switch = shift.Control_Switch);
		Hit(getIn, "OnCollisionStay", truck);
		Assert.True(shift.Control_Switch.activeSelf);
		Hit(getIn, "OnCollisionStay", Collider("Rock"));
		Assert.False(shift.Control_Switch.activeSelf);

		// In mode 2 the same trigger offers Jeep_Switch instead of Control_Switch, and
		// Control_Shift still enables the vehicle controls.
		PlayerPrefs.SetInt("mode", 2);
		Trigger(shift, "OnTriggerStay", truck);
		Assert.True(shift.Jeep_Switch.activeSelf);
		shift.Control_Shift();
		Assert.False(shift.Jeep_Switch.activeSelf);
		Assert.True(shift.Vehicle_Object[0].activeSelf);
	}

	[Fact]
	public void CargoIkAndPickups()
	{
		// This test builds its own minimal scene, because the IK, trolley and pickup scripts need
		// only the player and a few references.
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("Level", 1);
		GameObject player = Make("Player");
		player.tag = "Player";
		Collider playerCollider = With<BoxCollider>(player);
		Vehicle_Shift shift = With<Vehicle_Shift>(player);
		shift.Arrow_Object = new[] { Make("Arrow0", null, false), Make("Arrow1") };
		IKControl ik = With<IKControl>(player);
		With<Animator>(player);
		ik.activebutton = Make("IkButton");
		ik.lookobj = new[] { Make("Bale").transform };
		ik.lookobj[0].position = new Vector3(3, 1, 0);
		GameObject load = Make("CarriedLoad", player.transform);
		EngineHost.Frame();

		IKActivation zone = Build<IKActivation>("IkZone", z => { z.ikButton = ik.activebutton; z.player = player; z.activation = true; });
		Make("Marker", zone.transform);
		// Touching the zone hides its first child, the Marker.
		Hit(zone, "OnCollisionEnter", playerCollider);
		Assert.False(zone.transform.GetChild(0).gameObject.activeSelf);
		// With IK on, the next OnAnimatorIK places the right hand at the look target (3, 1, 0) and
		// hides the IK button.
		ik.setIk(true);
		player.SendMessage("OnAnimatorIK");
		Assert.False(ik.activebutton.activeSelf);
		Assert.Equal(new Vector3(3, 1, 0), player.GetComponent<Animator>().GetIKPosition(AvatarIKGoal.RightHand));

		// The trolley's six loads start inactive. loadToTrolley should show Load4 (index 4), hide
		// the player's CarriedLoad, turn on Arrow0 and set the objective text.
		Detection trolley = Build<Detection>("Trolley", d => { d.bu = Make("LoadButton", null, false); d.player = player; d.object_Text = MakeText("Objective"); });
		Transform cargo = Make("Cargo", trolley.transform).transform;
		for (int i = 0; i < 6; i++) Make("Load" + i, cargo, false);
		Hit(trolley, "OnCollisionEnter", playerCollider);
		Assert.True(trolley.bu.activeSelf);
		trolley.loadToTrolley();
		Assert.True(cargo.GetChild(4).gameObject.activeSelf);
		Assert.False(load.activeSelf);
		Assert.True(shift.Arrow_Object[0].activeSelf);
		Assert.Equal("Go To Destination In Time!", trolley.object_Text.text);
		// Leaving the zone clears ikActive, so the next IK pass leaves the right-hand rotation
		// weight at 0.
		Hit(zone, "OnCollisionExit", playerCollider);
		Assert.False(ik.ikActive);
		player.SendMessage("OnAnimatorIK");
		Assert.Equal(0f, player.GetComponent<Animator>().GetIKRotationWeight(AvatarIKGoal.RightHand));
		// setToolPosition reparents the bale to the player and sets its height to 2, compared here
		// to three decimals.
		ik.setToolPosition();
		Assert.Same(player.transform, ik.lookobj[0].parent);
		Assert.Equal(2f, ik.lookobj[0].position.y, 3);

		// A Fork collider shows the pick text. About three seconds later, both the text and the
		// hay object are hidden.
		Pick pick = Build<Pick>("Hay", p => p.PickText = Make("PickText", null, false));
		Trigger(pick, "OnTriggerEnter", Collider("Fork"));
		Assert.True(pick.PickText.activeSelf);
		EngineHost.Run(3.05f);
		Assert.False(pick.PickText.activeSelf);
		Assert.False(pick.gameObject.activeSelf);

		// When the truck reaches this stop, the next stop is shown, this one is hidden and the
		// ding clip plays once.
		Picker picker = Build<Picker>("Stop1", p => { p.nextObj = Make("Stop2", null, false); p.audio_ = With<AudioSource>(Make("Audio")); p.clip_ = Clip("ding"); });
		Trigger(picker, "OnTriggerEnter", Collider("Truck"));
		Assert.True(picker.nextObj.activeSelf);
		Assert.False(picker.gameObject.activeSelf);
		Assert.True(Logged("PlayOneShot ding"));

		// The placer clones the holder's Cone prefab as its own child at its own position (4, 0,
		// 1).
		GameObject cone = EngineHost.Prefab("Cone");
		Build<ObjectsHolder>("Obstacles", h => h.Objects = new[] { cone });
		ObjectPlacerManual placer = Build<ObjectPlacerManual>("Placer", p => p.transform.position = new Vector3(4, 0, 1));
		EngineHost.Frame();
		Assert.Equal("Cone(Clone)", placer.transform.GetChild(0).name);
		Assert.Equal(new Vector3(4, 0, 1), placer.transform.GetChild(0).position);
	}

	[Fact]
	public void CompletingTheMissionPaysAndLoadsTheResults()
	{
		Mission();
		EngineHost.Frame();
		// The goal's trigger gets Car0's collider. GameController.Level_End is static, so it stays
		// set across tests, and the failure test clears it before relying on it.
		LevelEnd end = Build<LevelEnd>("Target", e => e.Game_Controller_ = game.gameObject);
		Collider carCollider = vehicle.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<BoxCollider>();
		Trigger(end, "OnTriggerEnter", carCollider);
		EngineHost.Frame();
		Assert.True(GameController.Level_End);
		Assert.False(game.SwitchControl_Btn.gameObject.activeSelf);
		// Child 4 of the level is Target4.
		Assert.False(level.transform.GetChild(4).gameObject.activeSelf);
		// The Run calls follow the expected timeline: the car is kinematic after 0.6 s, the result
		// text and LevelEnd appear 3.5 s later, and 3 s after that the coins are paid (200) and
		// LevelComplet is loaded.
		EngineHost.Run(0.6f);
		Assert.True(vehicle.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic);
		EngineHost.Run(3.5f);
		Assert.False(game.MAinCanvas.activeSelf);
		Assert.Equal("Mission Completed!!!", Child(game.FailDialogue, 2).text);
		Assert.Equal("complete", PlayerPrefs.GetString("LevelEnd"));
		EngineHost.Run(3f);
		Assert.Equal(200f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.Equal("LevelComplet", Scene);
	}

	[Fact]
	public void MissionFailsByTriggerWaterAndCharacterDeath()
	{
		Mission();
		EngineHost.Frame();
		Levels_Fail_Trigger cliff = Build<Levels_Fail_Trigger>("Cliff");
		EngineHost.Frame();
		// The second argument of Collider is the tag the falling object gets, here Player.
		Trigger(cliff, "OnTriggerEnter", Collider("Walker", "Player"));
		Assert.Equal("You Failed the Mission!!!", Child(game.FailDialogue, 2).text);
		Assert.False(game.GeneralCanvas.activeSelf);
		EngineHost.Run(2.05f);
		Assert.Equal("GameOver", PlayerPrefs.GetString("LevelEnd"));
		Assert.Equal("LevelComplet", Scene);

		// Reset gives each failure path its own fresh scene and fixture.
		EngineHost.Reset();
		Mission();
		EngineHost.Frame();
		game.LevelFailedWater();
		Assert.Equal("You Missed the Target!!!", Child(game.FailDialogue, 2).text);
		Assert.False(game.mini_map.gameObject.activeSelf);

		EngineHost.Reset();
		Mission();
		EngineHost.Frame();
		// A death sets the die parameter at once, but the fail message appears only after about
		// four seconds.
		game.Character_Death();
		Assert.True(third.GetComponent<Animator>().GetBool("die"));
		Assert.False(game.MAinCanvas.activeSelf);
		EngineHost.Run(4.05f);
		Assert.Equal("You Failed the Mission!!!", Child(game.FailDialogue, 2).text);

		EngineHost.Reset();
		Mission();
		EngineHost.Frame();
		LevelObjectives goal = Build<LevelObjectives>("Farm", l => l.GameController_ = game.gameObject);
		// Level_End is cleared first, so the assertions show that only a Vehicle-tagged collider,
		// not the Player one, completes the level.
		GameController.Level_End = false;
		Trigger(goal, "OnTriggerEnter", Collider("Walker", "Player"));
		Assert.False(GameController.Level_End);
		Trigger(goal, "OnTriggerEnter", Collider("Truck", "Vehicle"));
		Assert.True(GameController.Level_End);
	}

	[Fact]
	public void TimerMinutesByLevelAndTimesUp()
	{
		// The levels and the timer readings expected after the first frame are paired by index.
		// Level 10 shows 7 : 59, levels 11 and 1 show 4 : 59, and level 21 shows 2 : 59.
		int[] levelsToCheck = { 10, 11, 21, 1 };
		string[] shown = { "7 : 59", "4 : 59", "2 : 59", "4 : 59" };
		for (int i = 0; i < levelsToCheck.Length; i++)
		{
			EngineHost.Reset();
			Mission(1, levelsToCheck[i]);
			Timer timer = Build<Timer>("Timer", t => { With<Text>(t.gameObject); t.game_contr = game; });
			EngineHost.Frame();
			Assert.Equal(shown[i], timer.GetComponent<Text>().text);
			Assert.Equal("", PlayerPrefs.GetString("LevelEnd"));
		}
		// The loop ends with level 1, so the timer started near five minutes. In 0.25 s steps,
		// time is not up at 299 s but is up by 300.5 s, and the game-over result follows within
		// 2.5 s more.
		EngineHost.Run(299f, 0.25f);
		Assert.Equal(0, PlayerPrefs.GetInt("timeUp"));
		EngineHost.Run(1.5f, 0.25f);
		Assert.Equal(1, PlayerPrefs.GetInt("timeUp"));
		Assert.Equal("Time's Up", Child(game.FailDialogue, 2).text);
		EngineHost.Run(2.5f, 0.25f);
		Assert.Equal("GameOver", PlayerPrefs.GetString("LevelEnd"));
		Assert.Equal("LevelComplet", Scene);
	}

	[Fact]
	public void PauseResumeAndLeave()
	{
		// The ad network is loaded first so the interstitial on pause is logged.
		AdNetwork.loadAdNetwork();
		Mission();
		EngineHost.Frame();
		game.PauseAction();
		Assert.True(game.PauseDialogue.activeSelf);
		Assert.True(Logged("[InterstitialAd] shown"));
		Assert.Equal(0f, Time.timeScale);
		game.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(game.PauseDialogue.activeSelf);

		// MAinCanvas is inactive after startup, so the first toggle shows it and the second hides
		// it again.
		game.Hide_Or_Display_Controlls();
		Assert.True(game.MAinCanvas.activeSelf);
		game.Hide_Or_Display_Controlls();
		Assert.False(game.MAinCanvas.activeSelf);
		game.NextObjective_Message_Display();
		Assert.Equal("-> Drive Ambulance To Hospital!!!", game.ObjectiveDialogue.transform.GetChild(0).GetChild(1).GetComponent<Text>().text);
		Assert.False(game.ObjectiveDialogue.transform.GetChild(1).gameObject.activeSelf);
		// The next-objective dialogue closes itself after about three seconds.
		EngineHost.Run(3.05f);
		Assert.False(game.ObjectiveDialogue.activeSelf);

		// The time scale is forced to 0 to check that Refresh restores 1 as it reloads GamePlay.
		Time.timeScale = 0;
		game.Refresh();
		EngineHost.Frame();
		Assert.Equal("GamePlay", Scene);
		Assert.Equal(1f, Time.timeScale);
		Mission();
		game.LoadHome();
		EngineHost.Frame();
		Assert.Equal("Home", Scene);
	}

	/// <summary>
	/// Every result object starts inactive, so the tests can see which ones LevelCompleteScript
	/// turns on.
	/// </summary>
	LevelCompleteScript Results()
	{
		return Build<LevelCompleteScript>("Results", r =>
		{
			r.overText = Make("Over", null, false);
			r.CompleteText = Make("Complete", null, false);
			r.NextButton = Make("Next", null, false);
			r.RateDialog = Make("Rate", null, false);
			r.dialogue = Make("Dialogue", null, false);
			r.TimesUptext = Make("TimesUp", null, false);
			r.Loading = Make("Loading", null, false);
		});
	}

	[Fact]
	public void ResultsAdvanceTheUnlockAndLeadOn()
	{
		// With counter 1 and Level 1 completed, the counter should rise to 2. The unlock test
		// below shows it rises only when the completed level matches the counter.
		PlayerPrefs.SetString("LevelEnd", "complete");
		PlayerPrefs.SetInt("mode", 1);
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetInt("unlocking_tractor_pref", 1);
		LevelCompleteScript results = Results();
		EngineHost.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("unlocking_tractor_pref"));
		Assert.True(results.CompleteText.activeSelf);
		Assert.True(results.NextButton.activeSelf);
		Assert.True(results.RateDialog.activeSelf);
		results.RateDialogYesButton_YesButton_OnClickListener();
		// Yes opens the link from AdNetwork.rateUsLink and then shows the other dialogue.
		Assert.True(Logged("OpenURL " + AdNetwork.rateUsLink()));
		Assert.True(results.dialogue.activeSelf);

		results.NextButton_OnClickListener();
		Assert.True(results.Loading.activeSelf);
		EngineHost.Frame();
		Assert.Equal("ModeSelection", Scene);
		Results().RefreshButton_OnClickListener();
		EngineHost.Frame();
		Assert.Equal("GamePlay", Scene);
		Results().homeButton_OnClickListener();
		EngineHost.Frame();
		Assert.Equal("Home", Scene);
	}

	[Fact]
	public void ResultsGameOverAndTheRateDialogsThreeVisitCycle()
	{
		// With timeUp 1, the game-over screen also shows the times-up text.
		PlayerPrefs.SetString("LevelEnd", "GameOver");
		PlayerPrefs.SetInt("timeUp", 1);
		// Four loads of LevelComplet expect the rate dialog on the first and fourth visits, so it
		// comes back every third visit, and the plain dialogue shows on the others.
		bool[] rateShown = { true, false, false, true };
		foreach (bool shown in rateShown)
		{
			EngineHost.LoadScene("LevelComplet");
			LevelCompleteScript results = Results();
			EngineHost.Frame();
			Assert.Equal(shown, results.RateDialog.activeSelf);
			Assert.Equal(!shown, results.dialogue.activeSelf);
			Assert.True(results.overText.activeSelf);
			Assert.True(results.TimesUptext.activeSelf);
			Assert.False(results.NextButton.activeSelf);
		}
	}

	[Fact]
	public void UnlockCountersPerModeAndTheirCapOfTen()
	{
		string[] prefs = { "unlocking_tractor_pref", "unlocking_jeep_pref", "unlocking_jeep_imposi_pref" };
		// Modes 1, 2 and 4 are paired by index with their unlock key and first level: 1, 11 and
		// 21.
		int[] modes = { 1, 2, 4 }, firstLevels = { 1, 11, 21 };
		for (int m = 0; m < 3; m++)
		{
			EngineHost.Reset();
			MainCamera();
			PlayerPrefs.SetInt("mode", modes[m]);
			MissionSelection selection = Missions();
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt(prefs[m]));
			Assert.Equal(firstLevels[m], PlayerPrefs.GetInt("Level"));

			PlayerPrefs.SetString("LevelEnd", "complete");
			// Completing a level other than the one the counter points to leaves the counter
			// alone. In mode 2, for example, level 12 leaves it at 1, level 11 raises it to 2, and
			// level 20 with the counter at 10 keeps it at 10.
			PlayerPrefs.SetInt("Level", firstLevels[m] + 1);
			Results();
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt(prefs[m]));
			PlayerPrefs.SetInt("Level", firstLevels[m]);
			Results();
			EngineHost.Frame();
			Assert.Equal(2, PlayerPrefs.GetInt(prefs[m]));
			PlayerPrefs.SetInt(prefs[m], 10);
			PlayerPrefs.SetInt("Level", firstLevels[m] + 9);
			Results();
			EngineHost.Frame();
			Assert.Equal(10, PlayerPrefs.GetInt(prefs[m]));

			selection = Missions();
			EngineHost.Frame();
			// With the counter at 10, child 0 of every selection button is inactive.
			Assert.All(selection.Buttons, b => Assert.False(b.transform.GetChild(0).gameObject.activeSelf));
		}
	}

	[Fact]
	public void MissionSelectionUnlocksTheFirstLevelsAndStartsOne()
	{
		MainCamera();
		PlayerPrefs.SetInt("mode", 2);
		// A counter of 3 in mode 2 leaves the first three buttons' child 0 hidden and shows it
		// from Buttons[3] onward.
		PlayerPrefs.SetInt("unlocking_jeep_pref", 3);
		MissionSelection selection = Missions();
		EngineHost.Frame();
		Assert.False(selection.Buttons[2].transform.GetChild(0).gameObject.activeSelf);
		Assert.True(selection.Buttons[3].transform.GetChild(0).gameObject.activeSelf);
		// Level 14 is the fourth jeep level, past the counter of 3, so nothing loads and Scene
		// stays empty. Level 13 is allowed, so it is stored in Level and GamePlay loads on the
		// next frame.
		selection.myBtnUpFunctions(14);
		EngineHost.Frame();
		Assert.Equal("", Scene);
		selection.myBtnUpFunctions(13);
		Assert.Equal(13, PlayerPrefs.GetInt("Level"));
		Assert.True(selection.loadingImage.activeSelf);
		EngineHost.Frame();
		Assert.Equal("GamePlay", Scene);
		Missions().Back_Butten();
		EngineHost.Frame();
		Assert.Equal("ModeSelection", Scene);
	}
}

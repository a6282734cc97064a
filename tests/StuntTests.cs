/*
 * Runs the stunt-driving scripts: a wheel-collider Car, a side-on car driven by CarUserControl and
 * CarController, crashes and respawns, checkpoints, nitrous, menus and the screen-quality
 * managers. StuntUi builds the SoundController and the HUD into the ui field. StuntCar builds the
 * player car into stuntCar, together with a main camera and a spawn point. Tests drive input
 * through EngineHost.SetAxis and SetKey and advance frames or seconds. Sounds are checked through
 * the logged PlayOneShot lines and through which looping AudioSource is playing, found by clip
 * name. Static state such as Car.checkPointCount, the AceEvents flags and TotalCurrency is read
 * directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class StuntTests : GameTest
{
	Ace_InGameUiController ui;
	CarUserControl stuntCar;

	/// <summary>
	/// Each entry gets a clip named like the entry itself, so a sound looked up by name can be
	/// matched by its clip name.
	/// </summary>
	static List<SoundsAndName> Sounds(params string[] names)
	{
		return new List<string>(names).ConvertAll(n => new SoundsAndName { name = n, clip = Clip(n) });
	}
	/// <summary>
	/// Returns the first AudioSource in the scene whose clip has this name, or null if there is
	/// none. Looping is true only when one is found and is playing.
	/// </summary>
	static AudioSource Loop(string name) { return Array.Find(UnityEngine.Object.FindObjectsOfType<AudioSource>(), a => a.clip != null && a.clip.name == name); }
	static bool Looping(string name) { return Loop(name) != null && Loop(name).isPlaying; }

	/// <summary>The stunt level's sound controller and HUD with its menus.</summary>
	void StuntUi()
	{
		SoundController sound = Build<SoundController>("SoundController", s =>
		{
			// One-shot sounds play from an AudioSource on the controller itself. The log entries
			// "PlayOneShot <name>" come from it.
			s.singleShotSource = With<AudioSource>(s.gameObject);
			s.loopSounds = Sounds("CarIdle", "CarRun", "FireLoop", "PortAreaMusic", "BG_MUSIC");
			s.singleShotSounds = Sounds("CoinPickup", "Click", "BombExplode", "CrateBreak");
		});
		With<AudioSource>(Make("CarEngine", sound.transform));
		ui = Build<Ace_InGameUiController>("InGameUI", u =>
		{
			u.Hud = Make("Hud");
			u.NitrousBar = With<Image>(Make("NitrousBar"));
			u.CoinsText = MakeText("Coins");
			u.LevelCompleteMenu = Make("CompleteMenu", null, false);
			u.LevelFailMenu = Make("FailMenu", null, false);
			u.WatchVideoMenu = Make("WatchVideoMenu", null, false);
		});
	}

	/// <summary>
	/// The wheel and tire arrays are filled by index, so each must already hold at least four
	/// slots.
	/// </summary>
	static Car WheelCar()
	{
		return Build<Car>("Car", c =>
		{
			With<Rigidbody>(c.gameObject);
			c.centerOfMass = Make("CenterOfMass", c.transform).transform;
			c.fire = With<ParticleSystem>(Make("Fire", c.transform));
			for (int i = 0; i < 4; i++)
			{
				c.wheelColliders[i] = With<WheelCollider>(Make("Wheel" + i, c.transform));
				c.tireMeshes[i] = Make("Tire" + i, c.transform).transform;
			}
		});
	}

	/// <summary>The side-on car with its controller, checkpoint and collision handler, and its camera.</summary>
	void StuntCar()
	{
		GameObject spawn = Make("SpawnPoint");
		spawn.tag = "SpawnPoint";
		GameObject cam = MainCamera().gameObject;
		// The camera's LoadAnimator is given an intro animator that has a controller. After the
		// first frame, the camera's own Animator is expected to be disabled but to have a
		// controller assigned.
		Animator intro = With<Animator>(Make("IntroAnimator"));
		intro.runtimeAnimatorController = new RuntimeAnimatorController();
		With<Animator>(cam);
		With<LoadAnimator>(cam).cameraAnimator = new[] { intro };
		With<CarFollowCamera>(cam);
		// The car is created inactive, so its wheels and handler prefabs are set before its
		// startup runs at SetActive(true). CarController is not added here; it is fetched after
		// CarUserControl is added and is used at once.
		GameObject car = Make("StuntCar", null, false);
		car.tag = "Player";
		With<Rigidbody>(car);
		stuntCar = With<CarUserControl>(car);
		stuntCar.CoinEffect = EngineHost.Prefab("CoinEffect");
		CarController controller = car.GetComponent<CarController>();
		for (int i = 0; i < 4; i++) controller.m_WheelColliders[i] = With<WheelCollider>(Make("Wheel" + i, car.transform));
		With<CarCheckPoint>(car);
		CollisionHandler handler = With<CollisionHandler>(car);
		handler.hitParticlePrefab = EngineHost.Prefab("Sparks");
		handler.explosionPrefab = EngineHost.Prefab("Explosion");
		car.SetActive(true);
		// Every wheel is marked grounded after activation. The side-on test later clears one of
		// them to check the airborne case.
		foreach (WheelCollider wheel in controller.m_WheelColliders) wheel.isGrounded = true;
	}

	static BarrelController Barrel(string name, float x)
	{
		GameObject barrel = Make(name);
		barrel.transform.position = new Vector3(x, 0, 0);
		With<BoxCollider>(barrel);
		return With<BarrelController>(barrel);
	}

	/// <summary>
	/// The barrel's name chooses the crash outcome tested below: Bomb, BreakableBox, DangerZone or
	/// Barrel. It is placed at x = 30.
	/// </summary>
	void Crash(string name) { Hit(stuntCar, "OnCollisionEnter", Barrel(name, 30).GetComponent<Collider>()); }

	[Fact]
	public void CountdownDriveCoinsCheckpointsNitrousAndFinish()
	{
		StuntUi();
		CountDown countDown = Build<CountDown>("CountDown", c =>
		{
			c.three = Make("3"); c.two = Make("2", null, false); c.one = Make("1", null, false); c.go = Make("Go", null, false);
			c.Hud = ui.Hud;
			c.CountDownparent = c.gameObject;
		});
		Car car = WheelCar();
		EngineHost.Frame();
		Assert.Equal(PlayerStates.Idle, car.currentState);
		// Three CounterChange calls step from 3 to Go. About 1.5 s later the car becomes Alive,
		// the HUD shows and the countdown hides itself.
		for (int i = 0; i < 3; i++) countDown.CounterChange();
		Assert.True(countDown.go.activeSelf);
		EngineHost.Run(1.6f);
		Assert.Equal(PlayerStates.Alive, car.currentState);
		Assert.True(ui.Hud.activeSelf);
		Assert.False(countDown.gameObject.activeSelf);

		EngineHost.SetAxis("Vertical", 1);
		EngineHost.Frame();
		// A full Vertical axis gives 1000 motor torque on each wheel. Holding S brakes with 20000,
		// and releasing S brakes with 0.
		Assert.All(car.wheelColliders, w => Assert.Equal(1000f, w.motorTorque));
		Assert.True(Looping("CarRun"));
		EngineHost.SetKey(KeyCode.S, true);
		EngineHost.Frame();
		Assert.All(car.wheelColliders, w => Assert.Equal(20000f, w.brakeTorque));
		EngineHost.SetKey(KeyCode.S, false);
		EngineHost.Frame();
		Assert.All(car.wheelColliders, w => Assert.Equal(0f, w.brakeTorque));
		Assert.Equal(1f, ui.NitrousBar.fillAmount);

		Collider coin = Collider("Coin");
		Trigger(car, "OnTriggerEnter", coin);
		Assert.Equal(1, TotalCurrency.Static.totalCurrency);
		Assert.Equal("1", ui.CoinsText.text);
		Assert.False(coin.gameObject.activeSelf);
		// A coin adds 1 to the currency, updates the text, hides the coin and plays CoinPickup at
		// volume 0.5.
		Assert.True(Logged("PlayOneShot CoinPickup 0.5"));

		// The count is static and carries across tests, so it is read first and checked for an
		// increase of exactly one.
		int checkPoints = Car.checkPointCount;
		Collider checkPoint = Collider("CheckPoint1");
		Trigger(car, "OnTriggerEnter", checkPoint);
		Assert.False(checkPoint.enabled);
		Assert.Equal(checkPoints + 1, Car.checkPointCount);

		// The first held frame leaves the amount at 1000. Only after a Nitrous pickup, a release
		// and a new press does a frame spend nitrous, play the fire and move the car exactly 0.05
		// along z.
		EngineHost.SetKey(KeyCode.Space, true);
		EngineHost.Frame();
		Assert.Equal(1000f, car.NitrousAmount);
		Trigger(car, "OnTriggerEnter", Collider("Nitrous"));
		EngineHost.SetKey(KeyCode.Space, false);
		EngineHost.Frame();
		EngineHost.SetKey(KeyCode.Space, true);
		float z = car.transform.position.z;
		EngineHost.Frame();
		Assert.True(car.NitrousAmount < 1000f);
		Assert.True(car.fire.isPlaying);
		Assert.Equal(z + 0.05f, car.transform.position.z, 4);

		int ends = 0;
		AceEvents.OnGameEnd += (o, e) => ends++;
		// The finish is entered twice, two frames apart, but OnGameEnd must fire only once.
		Trigger(car, "OnTriggerEnter", Collider("Finish"));
		Frames(2);
		Trigger(car, "OnTriggerEnter", Collider("Finish"));
		Frames(2);
		Assert.Equal(1, ends);
		Assert.Equal(PlayerStates.None, car.currentState);
		Assert.True(ui.LevelCompleteMenu.activeSelf);
		Assert.False(ui.Hud.activeSelf);
	}

	[Fact]
	public void SideOnCarDrivesThroughItsControllerAndTheCameraFollows()
	{
		StuntUi();
		StuntCar();
		EngineHost.Frame();
		Camera cam = Camera.main;
		Assert.False(cam.GetComponent<Animator>().enabled);
		Assert.NotNull(cam.GetComponent<Animator>().runtimeAnimatorController);
		EngineHost.SetAxis("Vertical", 1);
		EngineHost.Run(1.6f);
		CarController controller = stuntCar.GetComponent<CarController>();
		// The side-on controller applies 500 torque for the same full axis that gives 1000 on Car.
		Assert.All(controller.m_WheelColliders, w => Assert.Equal(500f, w.motorTorque));
		Assert.True(cam.transform.position.x < 49f);
		// With one wheel off the ground, touching the road zeroes the body's velocity. With all
		// four grounded, the car keeps moving.
		controller.m_WheelColliders[3].isGrounded = false;
		Hit(stuntCar, "OnCollisionStay", Collider("Road"));
		Assert.Equal(Vector3.zero, stuntCar.CarRigidbody.velocity);
		controller.m_WheelColliders[3].isGrounded = true;
		Hit(stuntCar, "OnCollisionStay", Collider("Road"));
		Assert.NotEqual(Vector3.zero, stuntCar.CarRigidbody.velocity);
		Trigger(stuntCar, "OnTriggerEnter", Collider("Coin"));
		Trigger(stuntCar, "OnTriggerEnter", Collider("Finish"));
		EngineHost.Frame();
		// Coins collected by this car are stored under the TotalCoint key.
		Assert.Equal(1, PlayerPrefs.GetInt("TotalCoint"));
		Assert.Equal(PlayerStates.None, stuntCar.currentState);
		Assert.True(ui.LevelCompleteMenu.activeSelf);
	}

	[Fact]
	public void RaysDownFindTheGroundAndOpenTheDoorInTheAir()
	{
		GameObject ground = Make("ground");
		ground.transform.position = new Vector3(0, -1, 0);
		// The ground box spans y from -1.5 to -0.5. The front ray sits 1 ahead of the car, and the
		// back ray sits 1 behind it, turned 180 degrees about x.
		With<BoxCollider>(ground).size = new Vector3(100, 1, 4);
		Car car = WheelCar();
		Animator driver = With<Animator>(Make("Driver"));
		CarRayControl rays = With<CarRayControl>(car.gameObject);
		rays.Playeranimator = driver;
		rays.FrontRaytranfrom = Make("Front", car.transform).transform;
		rays.FrontRaytranfrom.localPosition = new Vector3(0, 0, 1);
		rays.BackRayTransfrom = Make("Back", car.transform).transform;
		rays.BackRayTransfrom.localPosition = new Vector3(0, 0, -1);
		rays.BackRayTransfrom.localRotation = Quaternion.Euler(180, 0, 0);
		EngineHost.Frame();
		Assert.False(rays.FrontInAir || rays.BackInAir);
		Assert.False(driver.GetBool("doorState"));

		// Lifted to y = 5, both rays are in the air. The driver's doorState turns on and the
		// Horizontal axis rotates the car.
		car.transform.position = new Vector3(0, 5, 0);
		EngineHost.SetAxis("Horizontal", 1);
		Quaternion before = car.transform.rotation;
		EngineHost.Frame();
		Assert.True(rays.FrontInAir && rays.BackInAir);
		Assert.True(driver.GetBool("doorState"));
		Assert.NotEqual(before, car.transform.rotation);

		StuntCar();
		stuntCar.transform.position = new Vector3(0, 2, 0);
		EngineHost.Frame();
		Assert.False(AceEvents.CarOnMetal);
		// The car over the ground reports metal only once the ground has the metal tag and the
		// name Ramp.
		ground.tag = "metal";
		ground.name = "Ramp";
		EngineHost.Frame();
		Assert.True(AceEvents.CarOnMetal);
	}

	[Fact]
	public void BombCrashThenContinueRespawnsAtTheCheckpoint()
	{
		AdNetwork.loadAdNetwork();
		StuntUi();
		WatchVideo watch = With<WatchVideo>(ui.WatchVideoMenu);
		watch.fillmage = With<Image>(Make("Fill"));
		watch.CounterText = MakeText("Counter");
		watch.gameEnd = Make("GameEnd", null, false);
		watch.WatchVideoMenu = ui.WatchVideoMenu;
		watch.HUD = ui.Hud;
		StuntCar();
		// The barrel is at x = 5. The 1.1 s run lets the countdown finish before the barrel is
		// hit, which disables its collider and spawns Sparks.
		BarrelController barrel = Barrel("Barrel", 5);
		EngineHost.Run(1.1f);
		Hit(stuntCar, "OnCollisionEnter", barrel.GetComponent<Collider>());
		Assert.False(barrel.GetComponent<Collider>().enabled);
		Assert.NotNull(GameObject.Find("Sparks(Clone)"));

		GameObject checkPoint = Make("CHECKPOINT1");
		Make("Respawn", checkPoint.transform).transform.position = new Vector3(20, 3, 0);
		// Passing CHECKPOINT1 sets the respawn point to its Respawn child at (20, 3, 0).
		Trigger(stuntCar, "OnTriggerEnter", With<BoxCollider>(checkPoint));
		Crash("Bomb");
		Assert.True(Logged("PlayOneShot BombExplode"));
		Assert.NotNull(CollisionHandler.expObj);
		Assert.False(ui.Hud.activeSelf);
		EngineHost.Run(1.05f);
		Assert.True(ui.WatchVideoMenu.activeSelf);
		Assert.True(Looping("FireLoop"));

		// Continuing through the video respawns the car at the Respawn point facing yaw 90. It
		// also clears the explosion, re-enables the hit barrel's collider, restores the HUD and
		// music, and makes the car Alive again.
		watch.ShowVideo();
		EngineHost.Frame();
		Assert.Equal(new Vector3(20, 3, 0), stuntCar.transform.position);
		Assert.Equal(90f, stuntCar.transform.eulerAngles.y, 3);
		Assert.True(CollisionHandler.expObj == null);
		Assert.True(barrel.GetComponent<Collider>().enabled);
		Assert.True(ui.Hud.activeSelf);
		Assert.False(ui.WatchVideoMenu.activeSelf);
		Assert.False(Looping("FireLoop"));
		Assert.True(Looping("PortAreaMusic"));
		Assert.Equal(PlayerStates.Alive, stuntCar.currentState);
	}

	[Fact]
	public void BoxesDangerZonesAndARestartWithNoCheckpointPassed()
	{
		int builds = 0;
		// The scene builder counts its runs, so the reload after respawning shows as a second
		// build. Two frames cover loading the scene and its startup.
		EngineHost.RegisterScene("desert05", () => { builds++; StuntUi(); StuntCar(); });
		EngineHost.LoadScene("desert05");
		Frames(2);
		Crash("BreakableBox");
		// A breakable box sets angular drag to 0.1 for about a second.
		Assert.Equal(0.1f, stuntCar.CarRigidbody.angularDrag);
		Assert.True(Logged("PlayOneShot CrateBreak"));
		EngineHost.Run(1.05f);
		Assert.Equal(0f, stuntCar.CarRigidbody.angularDrag);

		Crash("DangerZone");
		Assert.False(stuntCar.enabled);
		EngineHost.Run(1.05f);
		Assert.True(ui.WatchVideoMenu.activeSelf);
		// After the danger zone has disabled the controller, a barrel hit leaves the barrel's
		// collider enabled.
		Crash("Barrel");
		Assert.True(GameObject.Find("Barrel").GetComponent<Collider>().enabled);

		// No checkpoint was passed, so respawning reloads desert05 instead of moving the car.
		AceEvents.OnPlayerRespawn(null, null);
		EngineHost.Frame();
		Assert.Equal(2, builds);
		Assert.Equal("desert05", Scene);
	}

	[Fact]
	public void MissedStuntsCrashAndNitrousIsBoughtWithCoins()
	{
		StuntUi();
		StuntCar();
		EngineHost.Frame();
		RailwayStunt rail = Build<RailwayStunt>("Rail", r => { r.Coin = Make("StuntCoin"); r.Finish = Make("Finish"); With<BoxCollider>(r.Finish); });
		EngineHost.Frame();
		// The Rail trigger gets the car's BoxCollider, or a new one added to the car.
		Trigger(rail, "OnTriggerEnter", stuntCar.GetComponent<BoxCollider>() ?? With<BoxCollider>(stuntCar.gameObject));
		Assert.False(rail.Finish.activeSelf);
		EngineHost.Run(1.05f);
		Assert.True(ui.WatchVideoMenu.activeSelf);
		Assert.Equal(PlayerStates.None, stuntCar.currentState);
		Assert.False(stuntCar.GetComponent<CarController>().enabled);

		StuntFailOrPass stunt = Build<StuntFailOrPass>("Loop");
		EngineHost.Frame();
		// The flag is set first to show that stuntfFail clears it and marks the car Dead.
		AceEvents.StuntCompleted = true;
		stunt.stuntfFail();
		Assert.False(AceEvents.StuntCompleted);
		Assert.Equal(PlayerStates.Dead, stuntCar.currentState);

		Car car = WheelCar();
		PlayerPrefs.SetFloat("TotalCoins", 150);
		// At 150 coins and a fill of 0.95, one purchase costs 100 coins, leaving 50. It sets the
		// car's nitrous to 100 and shows FullyCharged. A second click charges nothing.
		NitrousPurchase purchase = Build<NitrousPurchase>("BuyNitrous", n => { n.NitrousFillImage = With<Image>(Make("Fill")); n.NitrousFillImage.fillAmount = 0.95f; n.FullyCharged = Make("Full", null, false); });
		purchase.OnButtonClick();
		Assert.Equal(50, TotalCurrency.Static.totalCurrency);
		Assert.Equal(100f, car.NitrousAmount);
		Assert.True(purchase.FullyCharged.activeSelf);
		purchase.OnButtonClick();
		Assert.Equal(50, TotalCurrency.Static.totalCurrency);

		NitrousRecomendatation offer = Build<NitrousRecomendatation>("Offer", o => { o.NitrousBuyMenu = Make("Buy", null, false); o.GameFailmenu = Make("FailMenu2"); });
		// After repeated re-enables, the offer shows the buy menu in place of the fail menu.
		for (int i = 0; i < 3; i++) { offer.gameObject.SetActive(false); offer.gameObject.SetActive(true); }
		Assert.True(offer.NitrousBuyMenu.activeSelf);
		Assert.False(offer.GameFailmenu.activeSelf);
	}

	[Fact]
	public void StuntExtras()
	{
		StuntUi();
		PlayerPrefs.SetInt("desert03", 2);
		starDisplayer stars = Build<starDisplayer>("Stars", s => { s.playerPrefs = "Desert03"; s.stars = new[] { Make("S1", null, false), Make("S2", null, false), Make("S3", null, false) }; });
		WinCrackerScript crackers = Build<WinCrackerScript>("Crackers", w => w.WinCrackerParticle = new[] { Make("Fireworks", null, false) });
		Trigger(crackers, "OnTriggerEnter", Collider("Car", "Player"));
		Assert.True(crackers.WinCrackerParticle[0].activeSelf);

		string action = null;
		AceEvents.AceActionCall += (o, e) => action = (string)o;
		Build<gratficationTest>("Gratification");
		// The static coin counters are zeroed so the single coin below counts as exactly one.
		GameController.totalCoins = GameController.collectedCoins = 0;
		GameObject player = Make("Player");
		coinControl coin = Build<coinControl>("Pickup", c => c.coinOriginalPosition = new Vector3(0, 5, 0));
		coin.transform.position = new Vector3(2, 0, 0);
		EngineHost.Frame();
		Assert.True(stars.stars[1].activeSelf);
		Assert.False(stars.stars[2].activeSelf);
		Assert.Equal("Deactivate", action);
		// On its first frame the pickup renames itself Coin and adds 1 to totalCoins. Once it has
		// a player transform, it is collected, hidden, moved back to (0, 5, 0), and counted in
		// collectedCoins.
		Assert.Equal("Coin", coin.name);
		Assert.Equal(1, GameController.totalCoins);
		coin.playerTaransform = player.transform;
		EngineHost.Frame();
		Assert.False(coin.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 5, 0), coin.transform.position);
		Assert.Equal(1, GameController.collectedCoins);

		AdNetwork.loadAdNetwork();
		Build<onEnableAd>("PauseMenu");
		Assert.True(Logged("[InterstitialAd] shown"));

		// The button's object name is stored as LevelToLoad. The button then shows the loading
		// menu, hides itself, plays Click, and the scene loads on the next frame.
		levelToLoading button = Build<levelToLoading>("desert03", l => l.loadingMenu = Make("LoadingMenu", null, false));
		button.OnClick();
		Assert.Equal("desert03", PlayerPrefs.GetString("LevelToLoad"));
		Assert.True(button.loadingMenu.activeSelf);
		Assert.False(button.gameObject.activeSelf);
		Assert.True(Logged("PlayOneShot Click"));
		EngineHost.Frame();
		Assert.Equal("desert03", Scene);
	}

	[Fact]
	public void QualityFollowsTheScreenSize()
	{
		// The count is static and is zeroed so this manager acts as the first one.
		AceResolutionManager.count = 0;
		Build<AceResolutionManager>("Resolution");
		EngineHost.Frame();
		Assert.Equal(1280, Screen.width);
		// At the starting width of 1280, quality level 2 is expected and effects are enabled.
		// QualityManager then turns the blur back on, and ObjectDisableForLowerEnd leaves its
		// object active.
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.True(AceEvents.EffectsEnabled);
		Behaviour blur = Build<UnityStandardAssets.ImageEffects.BlurOptimized>("Blur");
		blur.enabled = false;
		Build<QualityManager>("Quality", q => q.effects = new MonoBehaviour[] { (MonoBehaviour)blur });
		Assert.True(blur.enabled);
		Assert.True(Build<ObjectDisableForLowerEnd>("Trees").gameObject.activeSelf);
	}

	[Fact]
	public void LowEndScreensScaleDownAndOnlyTheFirstManagerActs()
	{
		AceResolutionManager.count = 0;
		Screen.SetResolution(1280, 720, true);
		AceResolutionManager first = Build<AceResolutionManager>("Resolution");
		EngineHost.Frame();
		Screen.SetResolution(1920, 1080, true);
		// Built under 1920x1080, the second manager leaves the width at 1920.
		AceResolutionManager second = Build<AceResolutionManager>("Resolution2");
		EngineHost.Frame();
		Assert.Equal(1920, Screen.width);
		Screen.SetResolution(825, 464, true);
		Assert.Equal(825, Screen.width);
		Assert.Equal(464, Screen.height);
		// At 825x464 the test expects quality level 0, effects off, and ObjectDisableForLowerEnd
		// hiding its object.
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.False(AceEvents.EffectsEnabled);
		Assert.False(Build<ObjectDisableForLowerEnd>("Trees").gameObject.activeSelf);
		// Half on the first manager gives a width of 660, and its Reset returns 1280.
		first.Half();
		Assert.Equal(660, Screen.width);
		first.Reset();
		Assert.Equal(1280, Screen.width);
		first.Half();
		// Reset on the second manager also returns 1280x720, not the 1920x1080 it was built under,
		// so the size it restores does not come from its own start.
		second.Reset();
		Assert.Equal(1280, Screen.width);
		Assert.Equal(720, Screen.height);
	}
}

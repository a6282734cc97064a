/*
 * Exercises the small gameplay helpers: camera followers, wheel and suspension copiers, texture
 * scrolling, trail and object removal, the airborne check and engine audio. A second test covers
 * the input, UI, trigger, screenshot, sound and intro helpers. Components are wired through Build
 * so their fields are set before they wake. EngineHost frames or timed runs then move them along,
 * and the tests read positions, flags, materials and the log.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class HelperTests : GameTest
{
	/// <summary>
	/// Makes a bare object at a world position, used as a follow target or as a wheel.
	/// </summary>
	static Transform Target(string name, Vector3 position)
	{
		Transform t = Make(name).transform;
		t.position = position;
		return t;
	}

	[Fact]
	public void FollowersAndEffectsTrackTheirTargets()
	{
		Transform target = Target("Target", Vector3.zero);
		SmoothFollow smooth = Build<SmoothFollow>("SmoothCamera", s => s.target = target);
		GameObject chase = Make("ChaseCamera", null, false);
		With<Animator>(chase);
		carCamera carCam = With<carCamera>(chase);
		carCam.target = target;
		chase.SetActive(true);
		ObjectFollower follower = Build<ObjectFollower>("Follower", f => { f.target = target; f.offset = new Vector3(1, 2, 3); });
		testIK hand = Build<testIK>("Hand", h => h.oj = target.gameObject);
		Transform[] wheels = { Target("W0", Vector3.zero), Target("W1", Vector3.zero), Target("W2", Vector3.zero), Target("W3", Vector3.zero) };
		WheelScript wheelScript = Build<WheelScript>("Wheels", w =>
		{
			w.MainWheels = wheels;
			w.WheelsFront = new[] { Target("F0", Vector3.zero), Target("F1", Vector3.zero) };
			w.WheelsRear = new[] { Target("R0", Vector3.zero), Target("R1", Vector3.zero) };
		});
		Suspension suspension = Build<Suspension>("Spring", s => s.wheel = wheels[0].gameObject);
		GameObject road = Make("Road");
		With<MeshRenderer>(road).materials = new[] { Mat("Asphalt") };
		scrollUv scroll = With<scrollUv>(road);
		curveRotation spinner = Build<curveRotation>("Spinner", c => { c.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 90)); c.speed = 0.5f; });
		AnimateText floating = Build<AnimateText>("Plus", a => { With<UnityEngine.UI.Text>(a.gameObject); a.alphaValue = 1; });
		dotTest flip = Build<dotTest>("Flip", d => d.transform.rotation = Quaternion.Euler(0, -90, 0));
		EngineHost.Frame();

		// After the first frame the target moves 3 along x, wheel 0 drops 0.1 and wheel 2 tilts 30
		// degrees; about a second of run time lets the followers catch up.
		target.position = new Vector3(3, 0, 0);
		wheels[0].localPosition = new Vector3(0, -0.1f, 0);
		wheels[2].rotation = Quaternion.Euler(30, 0, 0);
		EngineHost.Run(1.02f);
		// Only x and z are compared, so the smooth camera's height is ignored; it settles 10 units
		// behind the target.
		Assert.Equal(new Vector3(3, 0, -10), new Vector3(smooth.transform.position.x, 0, smooth.transform.position.z));
		Assert.False(chase.GetComponent<Animator>().enabled);
		Assert.Equal(3f, chase.transform.position.x, 3);
		Assert.Equal(-10f, chase.transform.position.z, 3);
		// The follower sits at target plus offset: (3,0,0) + (1,2,3) = (4,2,3).
		Assert.Equal(new Vector3(4, 2, 3), follower.transform.position);
		Assert.Equal(target.position, hand.transform.position);
		// The rear wheel copies wheel 2's rotation, and the spring copies wheel 0's local height
		// of -0.1.
		Assert.Equal(wheels[2].rotation, wheelScript.WheelsRear[0].rotation);
		Assert.Equal(-0.1f, suspension.transform.localPosition.y, 4);
		// The road works on its own material instance, named with the "(Instance)" suffix, whose x
		// offset reaches about 1.04 in the run.
		Assert.Equal(1.04f, scroll.mat.GetTextureOffset("_MainTex").x, 2);
		Assert.Equal("Asphalt (Instance)", scroll.mat.name);
		// The curve maps 1 to 90 degrees. The spinner should face (90, 0, 45), and the absolute
		// dot product accepts either sign of the quaternion.
		Assert.True(Mathf.Abs(Quaternion.Dot(spinner.transform.rotation, Quaternion.Euler(90, 0, 45))) > 0.999f);
		// Turned to -90 about y, the flip check reports itself flipped. The floating text ends
		// hidden, with its alpha back at 1 and its position at the origin.
		Assert.True(flip.isFliped);
		Assert.False(floating.gameObject.activeSelf);
		Assert.Equal(1f, floating.alphaValue);
		Assert.Equal(Vector3.zero, floating.transform.position);
		// Turning the chase camera to 350 degrees moves it past x = 3 within one frame.
		chase.transform.rotation = Quaternion.Euler(0, 350, 0);
		EngineHost.Frame();
		Assert.True(chase.transform.position.x > 3f);

		GameObject trail = Make("Trail");
		With<MeshRenderer>(trail).materials = new[] { Mat("Skid") };
		With<SkidTrail>(trail);
		GameObject car = Make("Car"), wheel = Make("Wheel", car.transform), carTrail = Make("CarTrail", wheel.transform);
		With<UnityStandardAssets.Vehicles.Car.SkidTrail>(carTrail);
		GameObject coinRow = Make("CoinRow"), coin = Make("Coin", coinRow.transform);
		// The Destroyer removes its parent row on the next frame, and "== null" uses the engine's
		// check for destroyed objects.
		With<Destroyer>(coin).SendMessage("OnBecameInvisible", null);
		EngineHost.Frame();
		Assert.True(coinRow == null);
		Assert.True(carTrail != null);
		// The car trail stays while its wheel is under the car, and is gone 1.1 seconds after the
		// wheel is unparented; the lone trail is gone by then as well.
		wheel.transform.SetParent(null);
		EngineHost.Run(1.1f);
		Assert.True(carTrail == null);
		Assert.True(trail == null);

		// With all four wheels grounded the skid marks stay on. With one wheel off for 6.8 seconds
		// the car counts as airborne, the marks go off and the body moves to the StartPoint
		// position (0, 10, 0).
		GameObject start = Make("Start");
		start.tag = "StartPoint";
		start.transform.position = new Vector3(0, 10, 0);
		GameObject body = Make("Body");
		IsWheelsOnGround ground = Build<IsWheelsOnGround>("Ground", g =>
		{
			g.colliders = new WheelCollider[4];
			for (int i = 0; i < 4; i++) (g.colliders[i] = With<WheelCollider>(Make("GroundWheel" + i))).isGrounded = true;
			g.Skidmarks = Make("Skidmarks");
		}, body.transform);
		EngineHost.Frame();
		Assert.True(ground.Skidmarks.activeSelf);
		ground.colliders[3].isGrounded = false;
		EngineHost.Run(6.8f);
		Assert.True(ground.carInAir);
		Assert.False(ground.Skidmarks.activeSelf);
		Assert.Equal(new Vector3(0, 10, 0), body.transform.position);
		// A manual move after the reset is kept for a frame, so the reset doesn't repeat on each
		// frame.
		body.transform.position = new Vector3(4, 10, 0);
		EngineHost.Frame();
		Assert.Equal(new Vector3(4, 10, 0), body.transform.position);

		// Speed 5 on the rigidbody should give a looping engine sound on the source under
		// SoundController, with a pitch just under 1.1.
		GameObject sound = Make("SoundController");
		AudioSource engine = With<AudioSource>(Make("CarEngine", sound.transform));
		Rigidbody rb = Build<carEngineAudio>("EngineCar", e => { With<Rigidbody>(e.gameObject).velocity = new Vector3(5, 0, 0); e.EngineSound = Clip("Engine"); }).GetComponent<Rigidbody>();
		EngineHost.Run(0.5f);
		Assert.True(engine.isPlaying && engine.loop);
		Assert.Equal("Engine", engine.clip.name);
		Assert.InRange(engine.pitch, 1.09f, 1.1f);
	}

	[Fact]
	public void InputAndUiHelpers()
	{
		string down = null, up = null;
		OnpointerDown.buttonDown = (o, e) => down = (string)o;
		OnpointerDown.buttonUp = (o, e) => up = (string)o;
		OnpointerDown pedal = Build<OnpointerDown>("Accelerate");
		pedal.OnPointerDown(new PointerEventData());
		pedal.OnPointerUp(new PointerEventData());
		// Clears the static handlers, since GameTest resets only the AceEvents fields.
		OnpointerDown.buttonDown = OnpointerDown.buttonUp = null;
		Assert.Equal("Accelerate", down);
		Assert.Equal("Accelerate", up);

		Build<EventSystem>("EventSystem");
		GameObject resume = Make("Resume");
		Build<setFirstSelectedObject>("PauseMenu", s => s.objectToSelect = resume);
		Assert.Same(resume, EventSystem.current.currentSelectedGameObject);

		UiScript ui = Build<UiScript>("UI");
		UiScript copy = Build<UiScript>("UI2");
		// Of two UiScript objects only the first survives a scene load.
		EngineHost.LoadScene("Next");
		Assert.True(copy == null);
		Assert.True(ui != null);

		triggerUsage listener = Build<triggerUsage>("Listener");
		GameObject gate = Make("Gate", null, false);
		Collider gateCollider = With<BoxCollider>(gate);
		TriggerNotifer notifer = With<TriggerNotifer>(gate);
		// The gate starts inactive, so its listener and function name are set before it wakes. On
		// waking it makes its collider a trigger, and a Player-tagged entry must reach the
		// listener without a "has no receiver" log.
		notifer.TargetListners = new[] { listener.gameObject };
		notifer.functionName = "listener";
		gate.SetActive(true);
		EngineHost.Frame();
		Assert.True(gateCollider.isTrigger);
		Trigger(notifer, "OnTriggerEnter", Collider("Car", "Player"));
		Assert.False(Logged("has no receiver"));

		Build<takeScreenShot>("Screenshots");
		// Holding G for one frame captures a screenshot named with the size and counter 0, and
		// stores number = 1.
		EngineHost.SetKey(KeyCode.G, true);
		EngineHost.Frame();
		Assert.True(Logged("CaptureScreenshot ScreenShot-640X1136-0.png"));
		Assert.Equal(1, PlayerPrefs.GetInt("number"));

		SoundController sounds = Build<SoundController>("SoundController", s => s.loopSounds = new List<SoundsAndName> { new SoundsAndName { name = "BG_MUSIC", clip = Clip("BG_MUSIC") } });
		Build<soundTest>("SoundTest");
		// Space on the sound test starts playback on the SoundController's own AudioSource.
		EngineHost.SetKey(KeyCode.Space, true);
		EngineHost.Frame();
		Assert.True(sounds.GetComponent<AudioSource>().isPlaying);

		// On its first frame the intro puts a zero timeScale back to 1 and sets the camera fade to
		// 0.
		Time.timeScale = 0;
		timeScale intro = Build<timeScale>("Intro", t => t.Loading = Make("Loading", null, false));
		EngineHost.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, iTween.cameraFade);
		// 49.9 seconds in 0.1 steps leave the scene unchanged, and 0.2 more reach GamePlay and
		// destroy the intro, so the switch falls between 49.9 and 50.1 seconds.
		EngineHost.Run(49.9f, 0.1f);
		Assert.Equal("Next", Scene);
		EngineHost.Run(0.2f, 0.1f);
		Assert.Equal("GamePlay", Scene);
		Assert.True(intro == null);
	}
}

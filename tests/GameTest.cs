using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one global world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh engine; scenes are built as the scene files hold them.</summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		EngineHost.Reset();
		foreach (System.Reflection.FieldInfo f in typeof(AceEvents).GetFields())
			if (f.FieldType == typeof(EventHandler)) f.SetValue(null, null);
	}
	public void Dispose()
	{
		System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>(EngineHost.Errors);
		EngineHost.Reset();
		Assert.Empty(errors);
	}

	protected static GameObject Make(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent);
		go.SetActive(active);
		return go;
	}

	/// <summary>Adds T on a new object that wakes only after setup, as a scene's serialized fields do.</summary>
	protected static T Build<T>(string name, Action<T> setup = null, Transform parent = null) where T : Component
	{
		GameObject go = Make(name, parent, false);
		T c = go.AddComponent<T>();
		if (setup != null) setup(c);
		go.SetActive(true);
		return c;
	}

	protected static Text MakeText(string name, Transform parent = null) { return Make(name, parent).AddComponent<Text>(); }
	protected static T With<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }
	protected static Collider Collider(string name, string tag = "Untagged")
	{
		GameObject go = Make(name);
		go.tag = tag;
		return go.AddComponent<BoxCollider>();
	}
	protected static Material Mat(string name) { return new Material { name = name }; }
	protected static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>The level selection scene: ten level buttons, each with its lock as child 0.</summary>
	protected static MissionSelection Missions()
	{
		return Build<MissionSelection>("Missions", s =>
		{
			s.loadingImage = Make("Loading", null, false);
			s.Buttons = new GameObject[10];
			for (int i = 0; i < 10; i++) Make("Lock", (s.Buttons[i] = Make("Level" + (i + 1))).transform);
		});
	}

	protected static Camera MainCamera()
	{
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<AudioSource>();
		return cam.AddComponent<Camera>();
	}

	protected static string Scene { get { return SceneManager.GetActiveScene().name; } }
	protected static bool Logged(string text) { return EngineHost.Log.Exists(l => l.Contains(text)); }
	protected static int Count(string text) { return EngineHost.Log.FindAll(l => l.Contains(text)).Count; }
	protected static void Frames(int n) { for (int i = 0; i < n; i++) EngineHost.Frame(); }
	protected static void Trigger(Component target, string message, Collider other) { target.SendMessage(message, other); }
	protected static void Hit(Component target, string message, Collider other) { target.SendMessage(message, new Collision(other, new ContactPoint(other.transform.position))); }
}

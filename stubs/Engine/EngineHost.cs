// Engine stand-in: the host side. Runs frames in the engine's message order (Start, FixedUpdate,
// Update, Invokes, coroutines, LateUpdate, then destroys and scene loads at the end of the frame),
// builds scenes by name and resets everything between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public sealed class Coroutine { internal bool done; }

	public static class EngineHost
	{
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }
		internal class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float resumeAt; public Coroutine waitFor; public int frame; public Coroutine handle = new Coroutine(); }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
		internal static string activeScene = "", pendingScene;
		static int frameCount;

		/// <summary>Every Debug.Log line, and what the engine records (URLs opened, one-shots, ads).</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>Exceptions thrown by messages; the engine logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Makes a prefab: an object outside the scene that gets no messages until copied.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
		public static void SetKey(KeyCode key, bool held)
		{
			if (held && Input.held.Add(key)) Input.down.Add(key);
			if (!held && Input.held.Remove(key)) Input.up.Add(key);
		}

		/// <summary>Loads a scene at once, as a build's first scene or a test's start.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			FlushDestroys();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			activeScene = name;
			Time.timeSinceLevelLoad = 0f;
			Action build;
			// A name never registered still clears the scene and becomes active with nothing
			// built; Unity logs an error and loads nothing.
			if (scenes.TryGetValue(name, out build)) build();
		}

		public static void Frame(float dt = 0.02f)
		{
			frameCount++;
			FlushDestroys();
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			for (bool any = true; any;)
			{
				any = false;
				foreach (Behaviour b in Live())
					if (b.awoken && !b.started && b.enabled) { b.started = true; any = true; Call(b, "Start", null); }
			}
			// FixedUpdate runs exactly once per frame with the frame's deltaTime; Unity runs it
			// zero or more times per frame at the fixed timestep. No physics step runs here, so a
			// Rigidbody's velocity never moves its transform.
			Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (Pending p in invokes.ToArray())
			{
				if (p.due > Time.time) continue;
				invokes.Remove(p);
				if (p.owner) Call(p.owner, p.method, null);
			}
			foreach (Routine r in coroutines.ToArray())
			{
				if (!coroutines.Contains(r) || r.frame == frameCount) continue;
				if (!r.owner || !r.owner.gameObject.live) { Stop(r); continue; }
				if (r.waitFor != null ? r.waitFor.done : r.resumeAt <= Time.time) Step(r);
			}
			Broadcast("LateUpdate");
			FlushDestroys();
			Input.down.Clear();
			Input.up.Clear();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		/// <summary>Runs frames of dt until the given span of scaled time has passed.</summary>
		public static void Run(float seconds, float dt = 0.02f)
		{
			float end = Time.time + seconds;
			for (int i = 0; Time.time < end - 1e-4f && i < 100000; i++) Frame(dt);
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear(); invokes.Clear(); coroutines.Clear(); destroyQueue.Clear(); scenes.Clear();
			Log.Clear(); Errors.Clear();
			activeScene = ""; pendingScene = null;
			PlayerPrefs.prefs.Clear();
			Input.axes.Clear(); Input.held.Clear(); Input.down.Clear(); Input.up.Clear();
			Time.time = Time.timeSinceLevelLoad = 0f; Time.timeScale = 1f; Time.deltaTime = 0.02f;
			Screen.width = 1920; Screen.height = 1080; Screen.sleepTimeout = SleepTimeout.SystemSetting;
			QualitySettings.level = 0; Application.targetFrameRate = -1; RenderSettings.skybox = null;
			EventSystem.current = null;
			Advertisement.isInitialized = false;
			iTween.cameraFade = 0f;
		}

		internal static void Record(string line) { Console.WriteLine(line); Log.Add(line); }

		static IEnumerable<Behaviour> Live()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.live)
					foreach (Component c in go.components.ToArray())
						if (c is Behaviour b && !b.destroyed && go.live) yield return b;
		}

		static void Broadcast(string message)
		{
			foreach (Behaviour b in Live()) if (b.enabled && b.started) Call(b, message, null);
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.live) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.components.ToArray())
					if (type.IsInstanceOfType(c) && !c.destroyed) yield return c;
			}
		}

		/// <summary>Calls a message on a component, private ones too; returns whether it had one.</summary>
		internal static bool Call(Component c, string name, object[] args)
		{
			string key = c.GetType().FullName + ":" + name;
			MethodInfo[] methods;
			if (!methodCache.TryGetValue(key, out methods))
			{
				List<MethodInfo> found = new List<MethodInfo>();
				for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name) found.Add(m);
				methodCache[key] = methods = found.ToArray();
			}
			int count = args == null ? 0 : args.Length;
			MethodInfo method = Array.Find(methods, m => m.GetParameters().Length == count) ?? Array.Find(methods, m => m.GetParameters().Length == 0);
			if (method == null) return false;
			try
			{
				object result = method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
				// Any message returning an IEnumerator starts a coroutine here; Unity does not run
				// Awake or Update as coroutines.
				if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			coroutines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Stop(Routine r) { coroutines.Remove(r); r.handle.done = true; }

		static void Step(Routine r)
		{
			r.frame = frameCount;
			r.waitFor = null;
			r.resumeAt = float.MinValue;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Errors.Add(e); Debug.LogError(e); Stop(r); return; }
				if (!more) { r.stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator nested) { r.stack.Push(nested); continue; }
				if (current is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
				else if (current is Coroutine c) r.waitFor = c;
				return;
			}
			Stop(r);
		}

		internal static void Activate(Component c)
		{
			if (!(c is Behaviour b) || c.destroyed) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			if (b.enabled && !b.destroyed && b.gameObject.live) Call(b, "OnEnable", null);
		}

		internal static void ActivationChanged(GameObject go, bool wasLive)
		{
			bool now = go.live;
			if (now == wasLive) return;
			foreach (GameObject g in Subtree(go))
				foreach (Component c in g.components.ToArray())
				{
					if (now) Activate(c);
					else if (c is Behaviour b && b.enabled && b.awoken)
					{
						coroutines.RemoveAll(r => r.owner == b);
						Call(b, "OnDisable", null);
					}
				}
		}

		// The objects below go (itself included) that are active in their own right.
		static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					foreach (GameObject g in Subtree(child.gameObject)) yield return g;
		}

		internal static void MakeAsset(GameObject go)
		{
			go.asset = true;
			objects.Remove(go);
			foreach (Transform child in go.transform) MakeAsset(child.gameObject);
		}

		internal static void QueueDestroy(Object obj, float due) { destroyQueue.Add(new KeyValuePair<Object, float>(obj, due)); }

		static void FlushDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
			{
				if (d.Value > Time.time) continue;
				destroyQueue.Remove(d);
				if (d.Key) DestroyNow(d.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.live) { go.SetActive(false); }
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					if (c is Behaviour b && b.awoken) Call(b, "OnDestroy", null);
				foreach (Component c in go.components) c.destroyed = true;
				if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (c is Behaviour b && b.gameObject.live && b.enabled && b.awoken) Call(b, "OnDisable", null);
				if (c is Behaviour a && a.awoken) Call(a, "OnDestroy", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}
	}
}

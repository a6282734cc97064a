// Engine stand-in: time, input, saved preferences (in memory), scene loading, application, screen,
// quality, logging and the inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// deltaTime is a plain writable field that stays 0.02 unless set; in Unity it is read-only
		/// and measured each frame.
		/// </summary>
		public static float deltaTime = 0.02f, time, timeSinceLevelLoad, timeScale = 1f;
	}

	public enum KeyCode { Space, S, W, G }

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool anyKey { get { return held.Count > 0; } }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is T t ? t : defaultValue; }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		/// <summary>
		/// Does nothing: prefs stay in memory and are lost when the process ends. Unity writes them
		/// to persistent storage.
		/// </summary>
		public static void Save() { }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// Always Android, whatever the host; Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static void OpenURL(string url) { EngineHost.Record("OpenURL " + url); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void CaptureScreenshot(string filename) { EngineHost.Record("CaptureScreenshot " + filename); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Screen
	{
		public static int width = 1920, height = 1080, sleepTimeout = SleepTimeout.SystemSetting;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class QualitySettings
	{
		internal static int level;
		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class RenderSettings { public static Material skybox; }

	public static class Debug
	{
		public static void Log(object message)
		{
			EngineHost.Record(message == null ? "Null" : message.ToString());
		}
		public static void LogError(object message) { Log("Error: " + message); }
		/// <summary>
		/// Draws nothing; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class MultilineAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name { get; internal set; } }
	public class AsyncOperation : YieldInstruction { }

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = EngineHost.activeScene }; }
		/// <summary>Like the engine, the load happens at the end of the frame.</summary>
		public static void LoadScene(string sceneName) { EngineHost.pendingScene = sceneName; }
		public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }
	}
}

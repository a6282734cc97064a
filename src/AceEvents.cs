using System;

/// <summary>
/// The stunt mode's event hub. The fields are plain delegates, not events, so callers can invoke
/// them and compare them with null. The sender carries the value: a sound's name, a coin count,
/// the nitrous fraction or an action name.
/// </summary>
public static class AceEvents {

	public static EventHandler OnGameStart;
	public static EventHandler OnGameEnd;
	public static EventHandler PlayLoopSound;
	public static EventHandler StopLoopSound;
	public static EventHandler PlaySingleShotClip;
	public static EventHandler AddCoins;
	public static EventHandler UpdateNitrous;
	public static EventHandler AceActionCall;
	public static EventHandler OnCheckPointReset;
	public static EventHandler OnPlayerRespawn;
	public static EventHandler showVideo;
	public static EventHandler showAdd;

	public static bool EffectsEnabled;
	public static bool IdleCar;
	public static bool CarOnMetal;
	public static bool StuntCompleted;
}

using System;
using System.Collections;
using UnityEngine;

public static class AceHelper {

	/// <summary>
	/// Run with StartCoroutine: waits the given seconds of scaled time, then calls back.
	/// </summary>
	public static IEnumerator waitThenCallback(float seconds, Action callback) {
		yield return new WaitForSeconds(seconds);
		callback();
	}
}

/*
 * On Awake, enables or disables each listed effect to match AceEvents.EffectsEnabled.
 */
using UnityEngine;

public class QualityManager : MonoBehaviour {

	public MonoBehaviour[] effects;
	// Use this for initialization
	void Awake () {
		foreach (MonoBehaviour effect in effects) {
			effect.enabled = AceEvents.EffectsEnabled;
		}
	}
}

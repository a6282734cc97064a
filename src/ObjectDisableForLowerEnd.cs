using UnityEngine;

public class ObjectDisableForLowerEnd : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		
		// The whole object stays active only when AceEvents.EffectsEnabled is true.
		gameObject.SetActive(AceEvents.EffectsEnabled);
	}
}

/*
 * Raises AceEvents.showAdd with this object's name whenever it is enabled, if handlers exist.
 */
using UnityEngine;

public class onEnableAd : MonoBehaviour {

	void OnEnable () {
		if (AceEvents.showAdd != null)
			AceEvents.showAdd.Invoke (this.gameObject.name, null);
	}
	
}

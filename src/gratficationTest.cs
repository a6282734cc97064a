using UnityEngine;

public class gratficationTest : MonoBehaviour {

	// Use this for initialization
	void Start (){
		// Null check skips the call when no handler is subscribed.
		if (AceEvents.AceActionCall != null) AceEvents.AceActionCall ("Deactivate", null);
	}

	// Update is called once per frame
	void Update () {
	
	}
}

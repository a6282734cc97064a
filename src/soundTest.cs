using UnityEngine;

public class soundTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKey (KeyCode.Space)) {
			// This throws if nothing has subscribed to PlayLoopSound, because there is no null
			// check.
			AceEvents.PlayLoopSound.Invoke("BG_MUSIC",null);
		}

	
	
	}
}

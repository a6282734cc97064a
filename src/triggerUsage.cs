/*
 * Empty component with a listener method that takes a tag string.
 */
using UnityEngine;

public class triggerUsage : MonoBehaviour {
	

	void Start() {
	
	}


	void listener(string tagName) {
	}
	
}

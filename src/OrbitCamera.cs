using UnityEngine;

/// <summary>
/// The garage camera: kept distance away from the shown car, looking at it.
/// </summary>
public class OrbitCamera : MonoBehaviour {

	public Transform target;
	public float distance = 10f;

	void LateUpdate () {
		if (!target) {
			return;
		}
		transform.position = target.position - transform.forward * distance;
		transform.LookAt (target);
	}
}

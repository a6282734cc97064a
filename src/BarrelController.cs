using UnityEngine;

/// <summary>
/// A barrel, box or bomb the car can break. A broken one stays active, so CarCheckPoint still
/// finds it with FindObjectsOfType and can put it back.
/// </summary>
public class BarrelController : MonoBehaviour {

	public GameObject whole;
	public GameObject broken;
	Collider solid;
	Vector3 startPosition;
	Quaternion startRotation;

	void Awake() {
		solid = GetComponent<Collider>();
		startPosition = transform.position;
		startRotation = transform.rotation;
	}

	public void ProcessAction() {
		if (solid) solid.enabled = false;
		if (whole) whole.SetActive(false);
		if (broken) broken.SetActive(true);
	}

	public void OnCheckPointReset() {
		if (solid) solid.enabled = true;
		if (whole) whole.SetActive(true);
		if (broken) broken.SetActive(false);
		transform.position = startPosition;
		transform.rotation = startRotation;
	}
}

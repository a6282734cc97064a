/*
 * Follows a target from behind at a set distance. Each frame in LateUpdate it eases the yaw and
 * height toward the target's values, places the camera behind the target, and looks at it. Start
 * raises OnGameStart when it has handlers and turns off the Animator on this object.
 */
using UnityEngine;

public class carCamera : MonoBehaviour {

	[SerializeField]
	public Transform target;
	[SerializeField]
	private float distance = 10.0f;
	[SerializeField]
	private float height = 5.0f;

	[SerializeField]
	private float rotationDamping;

	[SerializeField]
	private float heightDamping;
	[SerializeField]
	private float maximumHeight = 50;
	[SerializeField]
	private float minimumHeight;

	private Transform thisTransform;

	void Start() {
		thisTransform = transform;
		if(AceEvents.OnGameStart != null)
			AceEvents.OnGameStart (null, null);
		GetComponent <Animator> ().enabled = false;
	}

	void LateUpdate () {
		if (!target)
			return;

		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;

		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;



		// With rotationDamping 3 at 60 fps, the angle closes about a twentieth of the gap each
		// frame; with zero damping the angle never changes.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle, rotationDamping * Time.deltaTime);
		// The yaw, taken as -180 to 180, is clamped to between -45 and 45 degrees, so the camera
		// cannot swing fully behind a car that turns further.
		currentRotationAngle = Mathf.Clamp (Mathf.DeltaAngle (0, currentRotationAngle), -45, 45);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		currentHeight = Mathf.Clamp (currentHeight, minimumHeight, maximumHeight);

		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// The camera is placed distance units behind the target along the eased yaw, then eased
		// toward the eased height at rate 2 per second rather than snapped to it.
		thisTransform.position = target.position;
		thisTransform.position -= currentRotation * Vector3.forward * distance;

		Vector3 newPosition = new Vector3(transform.position.x, currentHeight, transform.position.z);
		thisTransform.position =  Vector3.Lerp (thisTransform.position, newPosition, 2 * Time.deltaTime);


	
		thisTransform.LookAt (target);
	}

}

/*
 * Handles the car's collisions. Hit particles spawn only if more than a second has passed since
 * the previous collision. The other object's name then selects barrel, crate, bomb or danger-zone
 * handling, and a hit on anything not tagged Ground later snaps the car's yaw back. Update
 * raycasts downward to set AceEvents.CarOnMetal. Once the static expObj is set, collisions and
 * explosions are ignored.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;

public class CollisionHandler : MonoBehaviour {

	private Rigidbody carRigidBody;
	int StarCount=0;
	public int CoinInGame=0;
	private GameObject[] CoinObject;

	CarUserControl carUserScript;

	public GameObject hitParticlePrefab;
	public GameObject explosionPrefab;
	float lastHitParticleTime;

	/// <summary>
	/// Assigned only by CreateExplosion; while it is non-null, both OnCollisionEnter and
	/// CreateExplosion return early.
	/// </summary>
	public static GameObject expObj;

	void Awake(){
		carRigidBody = GetComponent<Rigidbody> ();
		carUserScript = FindObjectOfType<CarUserControl> ();
	}
	private void Update(){
		RaycastHit hit;
		// Ground clears the flag and metal sets it; any other surface, or a miss, keeps the old
		// value.
		if(Physics.Raycast(transform.position, Vector3.down, out hit)){
			if (hit.collider.name.Contains("ground")) {
				AceEvents.CarOnMetal = false;
			}else if (hit.collider.tag.Contains("metal")) {
				AceEvents.CarOnMetal = true;
			}

        }
	}
	void OnCollisionEnter(Collision incoming){

		if (expObj != null) {
			return;
		}
		if (!carUserScript.enabled) {
			return;
		}

		if (Time.timeSinceLevelLoad - lastHitParticleTime > 1.0f) {
			foreach (ContactPoint contact in incoming.contacts) {
				GameObject hitParticle = Instantiate (hitParticlePrefab, contact.point, Quaternion.identity);
				Destroy (hitParticle, 2.00f);
			}
		}
		// Updated on every collision, so contacts less than a second apart spawn no further
		// particles.
		lastHitParticleTime = Time.timeSinceLevelLoad;
		switch (incoming.gameObject.name) {
		case "Barrel":
			incoming.collider.GetComponent<BarrelController> ().ProcessAction ();
			break;

		case "DeathBarrel":
			incoming.collider.GetComponent<BarrelController> ().ProcessAction ();
			AceEvents.PlaySingleShotClip.Invoke("BombExplode", null);
			// After one second this raises crashCar, which the Carcrash Invoke below also raises.
			// It also moves drag Time.deltaTime*10 of the way toward 10.
			StartCoroutine (AceHelper.waitThenCallback (1f, () => {
				AceEvents.AceActionCall.Invoke ("crashCar", null);
				carUserScript.CarRigidbody.drag = Mathf.Lerp (carUserScript.CarRigidbody.drag, 10, Time.deltaTime * 10);

			}));

			CreateExplosion ();
			Invoke ("Carcrash", 1f);
			break;

		case "BreakableBox":
			AceEvents.PlaySingleShotClip.Invoke("CrateBreak", null);
			incoming.collider.GetComponent<BarrelController> ().ProcessAction ();

			carRigidBody.AddForce (Vector3.down * 300f, ForceMode.Acceleration);
			carRigidBody.angularDrag = 0.1f;
			StartCoroutine(AceHelper.waitThenCallback(1f,()=>{
				carRigidBody.angularDrag= 0f;
			}));

			break;

		case "DangerZone":
			AceEvents.PlaySingleShotClip.Invoke("BombExplode", null);
			carUserScript.enabled = false;
			CreateExplosion ();
			Invoke ("Carcrash", 1f);
			break;

		case "Bomb":
			AceEvents.PlaySingleShotClip.Invoke("BombExplode", null);
			incoming.collider.GetComponent<BarrelController> ().ProcessAction ();
			CreateExplosion ();
			Invoke ("Carcrash", 1f);
			break;


		}
		if (!incoming.gameObject.tag.Equals ("Ground")) {
			// temp_rotation is false while a reset is pending, so overlapping hits don't start
			// extra coroutines.
			if (temp_rotation) {
				StartCoroutine (Rotation_ ());
			}
		}
		
		Debug.Log ("incommmingggg-" + incoming.gameObject.name + "----" + temp_rotation);

	}
	bool temp_rotation=true;
	private IEnumerator Rotation_()
	{
		Debug.Log ("incommmingggg-----" + temp_rotation);
		temp_rotation = false;
		yield return new WaitForSeconds (0.7f);
		// After 0.7 s, yaw becomes 90 and roll 0, while pitch is kept.
		transform.localEulerAngles = new Vector3 (transform.localEulerAngles.x, 90, 0);
		temp_rotation = true;
	}
	public void CreateExplosion(){
		if (expObj != null) {
			return;
		}
		carRigidBody.angularDrag = 0;
		// Zeroed angular drag lets this large pitch torque flip the car; five seconds later the
		// velocity is cut to unit length.
		carRigidBody.AddRelativeTorque (new Vector3(-100022,0,0), ForceMode.Acceleration);
		expObj = Instantiate (explosionPrefab, transform.position, Quaternion.identity);
			expObj.transform.SetParent (transform,true);
		Ace_InGameUiController.Static.HideHud ();


		StartCoroutine (AceHelper.waitThenCallback (5f, () => {
			carRigidBody.velocity = carRigidBody.velocity.normalized;
		}));
	}
	void Carcrash()
	{
		AceEvents.AceActionCall.Invoke ("crashCar", null);

	}
}

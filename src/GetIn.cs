using UnityEngine;

public class GetIn : MonoBehaviour {
	public GameObject Control_Switch;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The switch button is shown only while in contact with a "Vehicle"-tagged object. A touch
	/// with any other collider hides it.
	/// </summary>
	void OnCollisionStay (Collision Stay) {
		if (Stay.gameObject.CompareTag ("Vehicle")) {
			Control_Switch.SetActive (true);
			Debug.Log ("Go head11");
		} else {
			Control_Switch.SetActive (false);
		}
	}
}

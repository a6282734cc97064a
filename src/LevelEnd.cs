/*
 * Completes the level when anything not tagged "Player" enters this trigger. The collider's
 * grandparent is taken as the vehicle. After telling GameController the level is done, the
 * coroutine freezes that vehicle and hides an "arrow pointer" marker on this object or its parent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelEnd : MonoBehaviour {


	public GameObject Game_Controller_;

	#region Fields
	public AudioClip Harvest_Sound ;
	#endregion

	void Start () {

	}

	void OnTriggerEnter(Collider other) {
		Debug.Log (other.gameObject.tag);
		
		if(!other.gameObject.CompareTag("Player") ) {
			Debug.Log ("LevelComplet");
			// other must sit two levels below an ancestor, and each qualifying entry starts its
			// own coroutine.
			StartCoroutine (Delay_For_LevelEnd (other.transform.parent.parent.gameObject , other.gameObject));

		}
	}


	void OnTriggerExit(Collider other_) {
	}
	

	IEnumerator Delay_For_LevelEnd(GameObject vehicle, GameObject hitObject){
		yield return new WaitForSeconds (0);
		Game_Controller_.GetComponent<GameController> ().LevelCompleted ();
		yield return new WaitForSeconds (0.5f);
		// Half a second after completion, the vehicle is made kinematic only when the hit
		// collider's name contains "Collider".
		if(vehicle.GetComponent<Rigidbody>() != null){
			if(hitObject.name.Contains("Collider"))
				vehicle.GetComponent<Rigidbody>().isKinematic = true;
		}
		if (gameObject.name.Contains("arrow pointer"))
		              gameObject.SetActive (false);
		if(transform.parent){
			if (transform.parent.name.Contains ("arrow pointer"))
		              transform.parent.gameObject.SetActive (false);
			
		}
		
	}

#region Navigation_Arrway

 
#endregion
}

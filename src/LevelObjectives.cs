/*
 * Calls LevelCompleted on GameController_'s GameController whenever an object tagged "Vehicle"
 * enters this trigger.
 */
using UnityEngine;

public class LevelObjectives : MonoBehaviour {

	public GameObject GameController_;

#region Fields



#endregion

	// Use this for initialization
	void Start () {
	
	}




	void OnTriggerEnter(Collider other) {

		if(other.gameObject.tag.Equals("Vehicle"))
		{
			GameController_.GetComponent<GameController> ().LevelCompleted ();
		}
	}





	#region Navigation_Arrway

	#endregion
}

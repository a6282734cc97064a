/*
 * Once no camera sees its renderer, destroys the parent object, or itself if it has no parent.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

	void OnBecameInvisible(){
				print ("disable" + gameObject.name);
				if (transform.parent != null) {
						Destroy (transform.parent.gameObject, 0);	//Destroy Parent Object		

				} else {
						Destroy (gameObject);	
				}
	}


}

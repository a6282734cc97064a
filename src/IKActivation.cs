/*
 * Shows the IK button and hides this object's first child when the player touches it while
 * activation is set. When the player leaves, it turns IK off through setIk and restores the child.
 */
using UnityEngine;

public class IKActivation : MonoBehaviour {
	public GameObject ikButton;
	public GameObject player;
	public bool activation;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){
		Debug.Log("Activation for IK");
		if(collision.gameObject.CompareTag("Player") && activation){
						
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			ikButton.SetActive(true);
		}
	}

	void OnCollisionExit(Collision collision){
		if(collision.gameObject.CompareTag("Player") && activation){
			player.SendMessage("setIk",false);
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}

		// Runs on every exit, whatever the tag or activation.
		ikButton.SetActive(false);
	}
}

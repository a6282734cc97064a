/*
 * Shows the bu button when the player touches this object in mode 1 while the player's IKControl
 * has IK active, and hides it on any collision exit. loadToTrolley reveals a level-dependent
 * grandchild and passes the level on to Vehicle_Shift.
 */
using UnityEngine;
using UnityEngine.UI;
public class Detection : MonoBehaviour {
	public GameObject bu;
	public GameObject player;
	public Text object_Text;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}

	void  OnCollisionEnter(Collision collision){
		Debug.Log("Enter in Load Trolley");
		if((collision.gameObject.CompareTag("Player")) && PlayerPrefs.GetInt("mode") == 1 && player.GetComponent<IKControl>().ikActive)
			bu.SetActive(true);
		
	}

	void OnCollisionExit(Collision collision){
		Debug.Log("Exit in Load Trolley");
		bu.SetActive (false);
	}

	public void loadToTrolley(){
		bu.SetActive(false);
		Debug.Log(gameObject.transform.GetChild(0).gameObject.name);

		// The grandchild index is Level plus three, so level 2 shows child 5 of the first child.
		gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Level")+3).gameObject.SetActive(true);

		player.transform.GetChild(player.transform.childCount-1).gameObject.SetActive(false);
		// Vehicle_Shift gets the zero-based level, so level 2 passes 1.
		player.GetComponent<Vehicle_Shift>().Arrow_Object_On_Off(PlayerPrefs.GetInt("Level")-1);
		object_Text.text = "Go To Destination In Time!";
	}

}

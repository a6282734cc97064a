/*
 * Sets up a survival level from saved PlayerPrefs when the scene wakes. "Level" picks which entry
 * of AllLevels to enable and where the player and vehicle start. "mode" and "SelectedCArs" pick
 * which child of the vehicle root to enable. That vehicle's RCCEnterExitCar is kept for GetIn and
 * GetOut, and its car controller is handed to the player's dashboard. Level_wise_Targets fills the
 * objective texts from a Levels_Objectives object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using MyMessanger;

public delegate void ObjectiveType_dele (string name, int counter);
public class SurvivalLevelsManager : MonoBehaviour {
	
	public GameObject[] AllLevels;
	public GameController game_Controller;
	public Text ObjectiveDialogue_text;
	public Animation fade_Anim;
	Levels_Objectives levels_objectives_obj;
	public AudioSource audio_;
	public RectTransform Quest_Bg;
	public Text Objective_Text;
	public GameObject vehicle;
	public GameObject player;
	public GameObject playerCamera;
	GameObject Active_vehicle;
	RCCEnterExitCar exit;
	public GameObject offroad_Env;
	public Material[] skies;



	private void Awake()
	{
		ActivateLevels ();
	}
	void Start () {

	}

   public static event ObjectiveType_dele ObjectiveType_Name_Event;
  
	public void ActivateLevels()
	{

		Debug.Log (PlayerPrefs.GetInt ("Level"));


		// "Level" is 1-based, so level 1 enables AllLevels[0].
		AllLevels [PlayerPrefs.GetInt ("Level")-1].gameObject.SetActive(true);

		// In each level object, child 0 is the player spawn and child 1 is the vehicle spawn.
		player.transform.position = AllLevels [PlayerPrefs.GetInt ("Level")-1].gameObject.transform.GetChild (0).position;
		player.transform.rotation = AllLevels [PlayerPrefs.GetInt ("Level")-1].gameObject.transform.GetChild (0).rotation;

		vehicle.transform.position = AllLevels [PlayerPrefs.GetInt ("Level")-1].gameObject.transform.GetChild (1).position;
		vehicle.transform.rotation = AllLevels [PlayerPrefs.GetInt ("Level")-1].gameObject.transform.GetChild (1).rotation;



		// Mode 1 uses the SelectedCArs child directly. Modes 2 and 4 skip the first four children,
		// so SelectedCArs 2 enables child 6. Any other mode value enables no vehicle child.
		switch(PlayerPrefs.GetInt("mode"))
		{
		case 1:

			vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")).gameObject.SetActive (true);
			Active_vehicle = vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")).gameObject;
			exit = Active_vehicle.GetComponent<RCCEnterExitCar> ();
			break;
		case 2:
			vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")+4).gameObject.SetActive (true);
			Active_vehicle = vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")+4).gameObject;
			exit = Active_vehicle.GetComponent<RCCEnterExitCar> ();
			break;
		case 4:
			vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")+4).gameObject.SetActive (true);
			Active_vehicle = vehicle.transform.GetChild (PlayerPrefs.GetInt ("SelectedCArs")+4).gameObject;
			exit = Active_vehicle.GetComponent<RCCEnterExitCar> ();
			Debug.Log ("----------level-"+PlayerPrefs.GetInt ("Level"));
			// The skybox index is offset by 21, so level 21 uses skies[0] and level 23 uses
			// skies[2].
			RenderSettings.skybox = skies [PlayerPrefs.GetInt ("Level") - 21];
			offroad_Env.gameObject.SetActive (false);

			break;
				
		}

		// The dashboard reads the vehicle activated above.
		player.GetComponent<Vehicle_Shift> ().Vehicle_Object [0].GetComponent<RCC_DashboardInputs> ().currentCarController = Active_vehicle.GetComponent<RCC_CarControllerV3> ();
	}



	public void Level_wise_Targets(Levels_Objectives levels_Objects)
	{
		if (levels_Objects.Is_Tractor_Level1 || levels_Objects.Is_Tractor_Level2 || levels_Objects.Is_Tractor_Level3 || levels_Objects.Is_Tractor_Level4 || levels_Objects.Is_Tractor_Level5) {
		
			Objective_Text.GetComponent<Text> ().text = "Find And Drive Truck!";
			Debug.Log ("Tractor Survival");

		}
		// The jeep check runs after the tractor check, so if flags from both groups are set, the
		// jeep text wins.
		if (levels_Objects.Is_Jeep_Level1 || levels_Objects.Is_Jeep_Level2 || levels_Objects.Is_Jeep_Level3 || levels_Objects.Is_Jeep_Level4 || levels_Objects.Is_Jeep_Level5) {
		
			Objective_Text.GetComponent<Text> ().text = "Find And Drive Jeep!";
			Debug.Log ("Jeep Survival");

		}



		levels_objectives_obj = levels_Objects;
		ObjectiveDialogue_text.text = levels_Objects.msg;
	}


	public  void GetIn()
	{
		// The exit component is only assigned in ActivateLevels, which runs in Awake.
		exit.GetIn ();
	}

	public void GetOut()
	{
		exit.GetOut ();
	}
}

/*
 * Sets up one level's objectives when the scene starts. It finds the SurvivalLevelsManager on this
 * object or a parent, passes this component to it so it can set the level's targets, and sets the
 * "tutorial1" pref. It then opens the game controller's tutorial or objective dialogue, either at
 * once or, when Is_Start_Activity is set, after a delayed coroutine. The subscription to the
 * manager's objective event only logs and is removed in OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Levels_Objectives : MonoBehaviour
{

	public static event Objective_Info_Del Objective_Info_Event;
	

	public GameController game_Controller;

	public bool IsAddFade;

	public GameObject isNextObjective;
	public bool Is_Start_Activity;

	

	public GameObject ExtraActivity;

	public GameObject[] ExtraActivity_H_Canvas;
	public float Extra_Act_Off_Time;

	[Multiline]
	public string msg;

	SurvivalLevelsManager levels_manager;
	Levels_Objectives level_Objective_Script;

	Vehicle_Shift vehicle_Shift_Refrence;

	public bool Is_Tractor_Level1;
	public bool Is_Tractor_Level2;
	public bool Is_Tractor_Level3;
	public bool Is_Tractor_Level4;
	public bool Is_Tractor_Level5;
	public bool Is_Jeep_Level1;
	public bool Is_Jeep_Level2;
	public bool Is_Jeep_Level3;
	public bool Is_Jeep_Level4;
	public bool Is_Jeep_Level5;


	void Start()
	{
		if (GetComponentInParent<SurvivalLevelsManager>())
		{
			levels_manager = GetComponentInParent<SurvivalLevelsManager>();
		}

		if (GetComponent<Levels_Objectives>())
		{
			// Returns the first Levels_Objectives on this GameObject, normally this one, which the
			// manager receives in My_Targets.
			level_Objective_Script = GetComponent<Levels_Objectives>();
		}

		if (FindObjectOfType<Vehicle_Shift>())
		{
			vehicle_Shift_Refrence = FindObjectOfType<Vehicle_Shift>();
		}

		SurvivalLevelsManager.ObjectiveType_Name_Event += Update_ObjectiveInfo;
		My_Targets();
		
	}

	void OnDisable()
	{
		SurvivalLevelsManager.ObjectiveType_Name_Event -= Update_ObjectiveInfo;
	}
	




	public void My_Targets()
    {
		// Needs a SurvivalLevelsManager on this object or a parent; otherwise levels_manager is
		// null here.
		levels_manager.Level_wise_Targets(level_Objective_Script);
		PlayerPrefs.SetInt("tutorial1", 1);
		if (Is_Start_Activity)
		{
			StartCoroutine(delay_Extra_Aniation());
		}
		else
		{
			levels_manager.game_Controller.Tutorial_Or_Objective_Dialogue();
		}




	}

	public void Update_ObjectiveInfo(string name, int counter)
	{
		Debug.Log("name---" + name + "---counter" + counter);
	}

	IEnumerator delay_Extra_Aniation()
	{
		yield return new WaitForSeconds(Extra_Act_Off_Time);
		// The total delay is Extra_Act_Off_Time plus 0.15 seconds, so 2 gives 2.15 seconds.
		yield return new WaitForSeconds(0.15f);

		if (ExtraActivity)
		{
			ExtraActivity.SetActive(false);
		}

		// Empty entries in the array are skipped.
		foreach (var item in ExtraActivity_H_Canvas)
		{
			if (item != null)
			{
				item.gameObject.SetActive(true);
			}
		}
		levels_manager.game_Controller.Tutorial_Or_Objective_Dialogue();

	}
}

/*
 * Drives the gameplay scene's dialogs, pause, control switching and level end flow. Fail paths
 * show FailDialogue with a message, then two seconds later save LevelEnd as GameOver and load
 * LevelComplet. Completion runs a longer timed sequence that saves complete and adds 200 coins
 * before loading the same scene. SwitchControls flips Is_Character_Or_FPs and raises
 * Player_Updated_Info with chrt or fps. PauseAction sets Time.timeScale to 0, and Resume, LoadHome
 * and Refresh set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public delegate void Player_Info (string player_Type);

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads; LevelFailed, TimesUp and LevelCompleted set it true, and
    /// nothing here sets it back.
    /// </summary>
    public static bool Level_End = false;
    /// <summary>
    /// Coins placed and coins picked, counted by coinControl as coins are enabled and disabled.
    /// </summary>
    public static int totalCoins, collectedCoins;
    public GameObject Vehicle;
    public GameObject PauseDialogue;
    public GameObject MAinCanvas;
    public GameObject GeneralCanvas;
    public GameObject ObjectiveDialogue;
	public Button ObjectiveDialogue_Ok_Btn;
    public GameObject FailDialogue;
	public GameObject[] GeneralCanvas_Objects;
    public GameObject Jeep_Character;
	public Animation fade_Bg;
	public GameObject ThirdpersonPlayer_;
	public Image SwitchControl_Btn;
	Button SwitchControl_Btn_Btn;
	public GameObject PlayerControl_Btn;
	public MapCanvasController mini_map;
	public SurvivalLevelsManager All_Levels;
	public GameObject Cross_Hair_Obj;
	public AudioClip deathSound;
	public bool Is_Character_Or_FPs = false;
	bool Controls_On_Off = false;
	int current_toturial_index=0;
	/// <summary>
	/// Static event, so handlers stay attached until their owners remove them; each raise below is
	/// guarded against having no subscribers.
	/// </summary>
	public static event Player_Info Player_Updated_Info;
	[HideInInspector]public bool reloading_time = false;
	public GameObject[] Vehicle_obj;
    public SurvivalLevelsManager slm;
    public GameObject Target_text;

	void Awake(){
		EnableObjectiveOk_Btn (true);
		// Caches the Button on the switch image, so LevelCompleted can later disable both parts.
		SwitchControl_Btn_Btn = SwitchControl_Btn.GetComponent<Button> ();
		SwitchControl_Btn.enabled = true;
		SwitchControl_Btn_Btn.enabled = true;
	}
    // Use this for initialization
    void Start ()
	{
		// The crosshair is found by its instantiated name; if it is absent, SwitchControls skips
		// it.
		Cross_Hair_Obj = GameObject.Find ("Crosshair(Clone)");
		if(Cross_Hair_Obj){
			Cross_Hair_Obj.SetActive(false);
		}
		foreach (GameObject Veh in Vehicle_obj) {
			Veh.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void Tutorial_Or_Objective_Dialogue(){
		// The first call only records tutorial1 as 1 and hides the dialog; later calls show the
		// objective dialog and hide the main canvas.
		if (PlayerPrefs.GetInt ("tutorial1") == 1) {
            ObjectiveDialogue.SetActive(true);
			MAinCanvas.SetActive(false);
			Debug.Log("tutorial");
		} else {
			PlayerPrefs.SetInt("tutorial1",1);
			PlayerPrefs.Save();
			ObjectiveDialogue.SetActive(false);
		}
	}

	public void Toturial_Ok_Butten(){
		ObjectiveDialogue.SetActive (true);

	}
	public void ObjectiveDialogueOk_Button_Click(){
		ObjectiveDialogue.SetActive (false);
		foreach (GameObject Objective_Obj in GeneralCanvas_Objects) {
			Objective_Obj.SetActive(true);
		}
		SwitchControls ();
        FadeAnim();
	}

    public void LoadHome()
	{
		// timeScale is global and persists across scene loads, so it is reset to 1 before leaving
		// a possibly paused game.
		Time.timeScale = 1;
		SceneManager.LoadScene ("Home");
	}

	public void Refresh(){
		Time.timeScale = 1;
        SceneManager.LoadScene("GamePlay");
    }

	public void Resume(){
        Time.timeScale = 1;
		PauseDialogue.SetActive (false);
	}

	public void PauseAction(){
        PauseDialogue.SetActive (true);
        Time.timeScale = 0;
        AdNetwork.Game_Over_Pause_Ads ();
	}

	public void HideAllControls(){
		MAinCanvas.SetActive (false);
		GeneralCanvas.SetActive (false);
	}
	public void LevelFailed(){
        HideAllControls();
		FailDialogue.SetActive (true);
		// The fail text is assumed to be child 2 of the fail dialog.
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "You Failed the Mission!!!";
		StartCoroutine (Delay ());
		Level_End = true;
	}

	public void LevelFailedWater(){
        MAinCanvas.SetActive (false);
		mini_map.gameObject.SetActive (false);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "You Missed the Target!!!";
		StartCoroutine (Delay ());
	}

	public void LevelCompleted(){
		Level_End = true;
		SwitchControl_Btn.gameObject.SetActive (false);
		SwitchControl_Btn.enabled = false;
		SwitchControl_Btn_Btn.enabled = false;
		PlayerControl_Btn.SetActive (false);
        // For level 3 the level object is AllLevels[2]. Mode 1 hides its child 4, mode 2 its child
        // 3, and other modes hide neither.
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            slm.AllLevels[PlayerPrefs.GetInt("Level") - 1].gameObject.transform.GetChild(4).gameObject.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("mode") == 2)
        {
            slm.AllLevels[PlayerPrefs.GetInt("Level") - 1].gameObject.transform.GetChild(3).gameObject.SetActive(false);
        }
        StartCoroutine (LevelCompleteDelay ());
	}

	public void TimesUp(){
		MAinCanvas.SetActive (false);
		GeneralCanvas.SetActive (false);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "Time's Up";
		Level_End = true;
		StartCoroutine (Delay ());
	}

    public void NextObjective_Message_Display()
    {
        ObjectiveDialogue.SetActive(true);
        ObjectiveDialogue.transform.GetChild(1).gameObject.SetActive(false);
        ObjectiveDialogue.transform.GetChild(0).transform.GetChild(1).GetComponent<Text>().text = "-> Drive Ambulance To Hospital!!!";
        StartCoroutine(Delay_for_Message());
    }

	public void Hide_Or_Display_Controlls(){
		if(Controls_On_Off){
			MAinCanvas.SetActive(false);
			Controls_On_Off =false;
		}else{
			MAinCanvas.SetActive(true);
			Controls_On_Off = true;
		}
	}

	public void SwitchControls(){
		// Only the switch to first-person also updates the mini map.
		if (Is_Character_Or_FPs) {
			Is_Character_Or_FPs = false;
			if((Player_Updated_Info!=null))
			Player_Updated_Info("chrt");
				
			if(Cross_Hair_Obj)
				Cross_Hair_Obj.SetActive(false);
			
		} else {
			Is_Character_Or_FPs = true;
			mini_map.UpdatePlayer_Transform("fps");
			if((Player_Updated_Info!=null))
			Player_Updated_Info("fps");
			if(Cross_Hair_Obj)
				Cross_Hair_Obj.SetActive(true);
			Debug.Log("info" + Player_Updated_Info);
		}
	}
	
	public void LevelPositions(){
		switch(PlayerPrefs.GetInt ("Level")){
		case 1: ;break;
		case 2: ;break;
		case 3: ;break;
		case 4: ;break;
		default:;break;
		}
	}

	public void FadeAnim(){
		fade_Bg.gameObject.SetActive (true);
		fade_Bg.Play();
	}

	/// <summary>
	/// With the two-second Delay started by LevelFailed, a death reaches the end scene about six
	/// seconds after Character_Death.
	/// </summary>
	IEnumerator Delay_for_Character_Death(){
		yield return new WaitForSeconds (4f);
		LevelFailed ();
	}

	public void EnableObjectiveOk_Btn(bool val){
		ObjectiveDialogue_Ok_Btn.interactable = val;
	}
	public void Character_Death(){
        ThirdpersonPlayer_.GetComponent<Animator>().SetTrigger("die");
        HideAllControls();
		if (deathSound && All_Levels.GetComponent<AudioSource> ())
			All_Levels.GetComponent<AudioSource> ().PlayOneShot (deathSound);
		StartCoroutine (Delay_for_Character_Death ());
	}

    IEnumerator Delay_for_Message()
    {
        yield return new WaitForSeconds(3f);
        ObjectiveDialogue.SetActive(false);
    }

    IEnumerator Delay(){
		yield return new WaitForSeconds (2f);
        PlayerPrefs.SetString("LevelEnd", "GameOver");
		PlayerPrefs.Save();
		SceneManager.LoadScene("LevelComplet");
	}

	/// <summary>
	/// Timeline: after 2 s the vehicle is frozen and the controls hidden. After 2 s more, the
	/// completed message shows and complete is saved. After 3 s more, 200 coins are added and the
	/// end scene loads, about seven seconds in all.
	/// </summary>
	IEnumerator LevelCompleteDelay(){
		yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            Vehicle.transform.GetChild(PlayerPrefs.GetInt("SelectedCArs")).GetComponent<Rigidbody>().isKinematic = true;
        }
        else if(PlayerPrefs.GetInt("mode") == 2)
        {
            // Mode 2 vehicles start at child 4 of Vehicle, so car index 1 freezes child 5.
            Vehicle.transform.GetChild(PlayerPrefs.GetInt("SelectedCArs") + 4).GetComponent<Rigidbody>().isKinematic = true;
        }
        MAinCanvas.SetActive (false);
		foreach (GameObject Objective_Obj in GeneralCanvas_Objects) {
			Objective_Obj.SetActive(false);
		}
		yield return new WaitForSeconds(2f);
		FailDialogue.SetActive (true);
		FailDialogue.transform.GetChild (2).GetComponent<Text> ().text = "Mission Completed!!!";


        PlayerPrefs.SetString ("LevelEnd", "complete");
		PlayerPrefs.Save ();
	
		yield return new WaitForSeconds(3f);
        PlayerPrefs.SetFloat("TotalCoins", PlayerPrefs.GetFloat("TotalCoins") + 200);
        SceneManager.LoadScene("LevelComplet");
	}
}

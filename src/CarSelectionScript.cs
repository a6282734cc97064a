/*
 * Runs a car selection screen that shows one car and its button group at a time. Start trims the
 * item and button arrays by the saved mode, SelectNext and SelectPrev step an index through the
 * trimmed arrays, and PlayBtn saves the chosen car and loads the mode's level selection scene half
 * a second later. When the item's Item_Status is false, the click goes to its Items_ button
 * instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
public class CarSelectionScript : MonoBehaviour {

	public static bool UseAccel;
	public static bool UseSteerr;
	public GameObject[] All_Items;
	/// <summary>
	/// Indexes the trimmed All_Items and Item_Buttons together, so both arrays must stay the same
	/// length.
	/// </summary>
	int Current_Item_Index;
	public GameObject Loading_image;
	public Items_[] Item_Buttons;
	public GameObject UnlockDialogue;
	public GameObject WatchVideo_Dialogue;
	public GameObject NoVideo_Dialogue;
	public AudioClip ClickSound;
	public Button Forward_Btn;
	public Button Reverse_Btn;
	public OrbitCamera orbit_camera;
	public Transform Temp_view;
	void Awake(){
		Debug.Log ("Awake called");
	}

	void OnEnable(){
		Debug.Log ("OnEnable called");
	}

	// Use this for initialization
	void Start () 
	{
		Debug.Log ("start called");
		Current_Item_Index = 0;
		Reverse_Btn.gameObject.SetActive (false);
		// Mode 1 keeps inspector entries 9 to 11, so both arrays need at least twelve entries.
		// Entries 0 to 9 are hidden first, then the new index 0, which is inspector item 9, is
		// shown again.
		if (PlayerPrefs.GetInt ("mode") == 1) {
			GameObject[]  tempItem = new GameObject[3];
			Items_[] TempBtn = new Items_[3];
			for (int i = 0; i <3; i++) {
				tempItem[i] = All_Items[i+9];
				TempBtn[i] = Item_Buttons[i+9];	
			}

			for (int i=0;i<10;i++) {
				All_Items[i].SetActive(false);
			}
			All_Items = tempItem;
			Item_Buttons = TempBtn;
			All_Items [0].gameObject.SetActive (true);
			Item_Buttons [0].gameObject.transform.parent.gameObject.SetActive (true);
			orbit_camera.distance = 7.5f;

		} else if (PlayerPrefs.GetInt ("mode") == 2 || PlayerPrefs.GetInt ("mode") == 4) {
			GameObject[] tempItem = new GameObject[9];
			Items_[] TempBtn = new Items_[9];
			for (int i = 0; i <9; i++) {
				tempItem[i] = All_Items[i];
				TempBtn[i] = Item_Buttons[i];	
			}
			
			for (int i=9;i<10;i++) {
				All_Items[i].SetActive(false);
			}
			All_Items = tempItem;
			Item_Buttons = TempBtn;
			All_Items [0].gameObject.SetActive (true);
			Item_Buttons [0].gameObject.transform.parent.gameObject.SetActive (true);
		} 

	}

	public void SelectNext(){
		// Steps only when not already on the last item, and hides the forward button on reaching
		// it. The dialogs, click sound and half-second lockout below run even when no step is
		// taken.
		if( Current_Item_Index < All_Items.Length - 1){

			Current_Item_Index++;
			All_Items [Current_Item_Index].gameObject.SetActive (true);
			All_Items [Current_Item_Index-1].gameObject.SetActive (false);
			Item_Buttons[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive (true);
			Item_Buttons[Current_Item_Index-1].gameObject.transform.parent.gameObject.SetActive (false);
		Reverse_Btn.gameObject.SetActive (true);
			if(Current_Item_Index == All_Items.Length - 1){
				Forward_Btn.gameObject.SetActive(false);
				Reverse_Btn.gameObject.SetActive(true);
			}
		}

	
		UnlockDialogue.SetActive (false);
		WatchVideo_Dialogue.SetActive (false);
		NoVideo_Dialogue.SetActive (false);
		Click_Sound ();
		StartCoroutine (delay (Forward_Btn));
		Debug.Log ("current_Index" + Current_Item_Index);

	}
	public void SelectPrev(){
		if (Current_Item_Index > 0) {
			Current_Item_Index--;
			All_Items [Current_Item_Index].gameObject.SetActive (true);
			All_Items [Current_Item_Index+1].gameObject.SetActive (false);
			Item_Buttons[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive (true);
			Item_Buttons[Current_Item_Index+1].gameObject.transform.parent.gameObject.SetActive (false);
			StartCoroutine (delay (Reverse_Btn));
			Forward_Btn.gameObject.SetActive(true);
			if(Current_Item_Index == 0){
				Reverse_Btn.gameObject.SetActive(false);
				Forward_Btn.gameObject.SetActive(true);
			}
		}
		
		UnlockDialogue.SetActive (false);
		WatchVideo_Dialogue.SetActive (false);
		NoVideo_Dialogue.SetActive (false);
		Click_Sound ();
		Debug.Log ("current_Index" + Current_Item_Index);
	}
	
	/// <summary>
	/// Leaves the given button non-interactable for half a second, so a quick repeat press cannot
	/// fire it.
	/// </summary>
	IEnumerator delay(Button obj){
		obj.interactable = false;
		yield return new WaitForSeconds (0.5f);
		obj.interactable = true;
	}
	
	public void PlayBtn(){
		// The saved int is the index into the trimmed array, so in mode 1 the first car saves 0
		// although its object is inspector item 9.
		if (Item_Buttons [Current_Item_Index].Item_Status == true) {
			PlayerPrefs.SetString ("SelectedCArs",All_Items[Current_Item_Index].gameObject.name);
			PlayerPrefs.SetInt ("SelectedCArs", Current_Item_Index);
			PlayerPrefs.Save ();
			
			Loading_image.SetActive (true);
			if (GetComponent<AudioSource> () != null)
				GetComponent<AudioSource> ().Stop ();
			Click_Sound ();
			All_Items[Current_Item_Index].gameObject.transform.parent.gameObject.SetActive (false);
			Debug.Log ("Current_Item_Index" + All_Items [Current_Item_Index].gameObject.name);
			StartCoroutine (delayLoadLEvel ());
		} else {

			Debug.Log("Not Availabe");
			Item_Buttons [Current_Item_Index].Button_Click ();
		}
	}
	/// <summary>
	/// Waits half a second and shows an interstitial, then maps modes to scenes: 1 truck, 2 jeep, 4
	/// stunt, 3 mode selection. Any other mode loads nothing.
	/// </summary>
	IEnumerator delayLoadLEvel(){
		yield return new WaitForSeconds (0.5f);
		AdNetwork.showAdMobInterstitial ();
		switch(PlayerPrefs.GetInt("mode"))
		{
		case 1:
			{
				Debug.Log("mode is 1");
				SceneManager.LoadScene("LevelSelection3_truck");
				break;
			}
		case 2:
			{
				Debug.Log("mode is 2");

				SceneManager.LoadScene("LevelSelection4_jeep");
				break;
			}
		case 4:
			{
				Debug.Log("mode is 4");
				
				SceneManager.LoadScene("LevelSelection5_stunt");
				break;
			}
		case 3:
		{
			Debug.Log("mode is 3");
					SceneManager.LoadScene("ModeSelection_new");
			break;
		}
		}
	}
	/// <summary>
	/// These static flags stay set across scene loads, since nothing in this class clears them.
	/// </summary>
	public void Goes_Free_Mode(){
		SceneManager.LoadScene ("Levels");
		Loading_image.SetActive (true);
		UseSteerr = true;
	}
	public void Goes_Career_Mode(){
		UseAccel = true;
		SceneManager.LoadScene ("Levels");
		Loading_image.SetActive (true);
	}
	public void Goes_Butten(){
		SceneManager.LoadScene ("Levels");
		Loading_image.SetActive (true);
	}
	public void Back_Btn(){
		SceneManager.LoadScene ("Home");
		
	}
	public void Click_Sound(){
		Camera.main.GetComponent<AudioSource>().PlayOneShot(ClickSound) ;
	}
}

/*
 * Keeps the coin balance in PlayerPrefs under "TotalCoins" and runs the unlock dialog for shop
 * items. An Items_ button first passes itself to HidingObject_Name, which sets the shared
 * Current_Purchasing_Obj. It then calls UnlockItem to show the price or Show_Rewarded_VideoAd to
 * offer a video. Unlock_Button and Rewarding_Player later act on that stored item, so it must be
 * set before either runs. Each step switches the same group of dialog panels on or off, and Start
 * also seeds the balance on first run and picks which car_modes entry to show.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CurrentCash : MonoBehaviour
{
	

	#region Fields

	public Text Cash_Text;
	public Text Cash_Text2;
	public AnimateText Coins_dnor_Text;
	public float Current_Cash;
	public GameObject UnlockDialogue;
	public Text Coin_Text_Dialogue;
	public GameObject Unlocked_;
	public GameObject NotEnoughCash_;
	public GameObject Success_;
	public GameObject WatchVideoDialogue;
	public GameObject NoVideoDialogue;
	public All_Ads_Manager all_ads;
	/// <summary>
	/// Item the open dialog refers to; set only through HidingObject_Name, which ignores null.
	/// </summary>
	Items_ Current_Purchasing_Obj;
	float RequiredAmount;

	public GameObject[] car_modes;

	public PlayerSelection player_selection_Ace_Stunt;

	#endregion



	#region MonoBehaviour CallBacks



	// Use this for initialization
	void Start () {

		Manage_Initial_Cash ();

		// Modes 1, 2 and 4 show car_modes[1] and mode 3 shows car_modes[0]. Any other value leaves
		// both as the scene set them, and car_modes needs at least two entries.
		switch (PlayerPrefs.GetInt ("mode")) {

		case 1:

			car_modes [1].gameObject.SetActive (true);
			car_modes [0].gameObject.SetActive (false);

			break;
		case 2:

			car_modes [1].gameObject.SetActive (true);
			car_modes [0].gameObject.SetActive (false);

			break;
		case 3:

			car_modes [0].gameObject.SetActive (true);
			car_modes [1].gameObject.SetActive (false);

			break;
		case 4:

			car_modes [1].gameObject.SetActive (true);
			car_modes [0].gameObject.SetActive (false);

			break;
		}



	}
	#endregion






	#region Public_Functions


	public void Manage_Initial_Cash(){
	
		// The flag makes the inspector value of Current_Cash the starting balance only on the
		// first run; later runs keep the saved total.
		if (PlayerPrefs.GetInt ("First__Time_Cash") != 1) {

			PlayerPrefs.SetFloat ("TotalCoins", Current_Cash);
					PlayerPrefs.SetInt ("First__Time_Cash", 1);
					PlayerPrefs.Save ();
		}

		Cash_Text.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();
		Cash_Text2.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();


	}




	public void UnlockItem (float RecieveAmount){

		// Opens the price dialog only for an item whose GameObject is active in the hierarchy;
		// otherwise RequiredAmount keeps its previous value.
		if (Current_Purchasing_Obj.gameObject.activeInHierarchy) {
		

			if (UnlockDialogue != null) {
				UnlockDialogue.SetActive (true);
			}
		Unlocked_.SetActive (true);
		NotEnoughCash_.SetActive (false);
		WatchVideoDialogue.SetActive (false);
		Success_.SetActive (false);
		NoVideoDialogue.SetActive (false);
		RequiredAmount = RecieveAmount;
		Coin_Text_Dialogue.text = RequiredAmount.ToString ();

		}


	}



	public void HidingObject_Name(Items_ Current_Item_Obj){


		if (Current_Item_Obj != null) {
			Current_Purchasing_Obj = Current_Item_Obj;
		}



	}



	public void Unlock_Button(){

		indx = -1;
		// With RequiredAmount 500 and a balance of 1200, the saved balance becomes 700. With a
		// balance of 300 nothing is spent and the not-enough panel opens.
		if (RequiredAmount <= PlayerPrefs.GetFloat ("TotalCoins")) {
			PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") - RequiredAmount);
			PlayerPrefs.Save ();
			Cash_Text.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();
			Cash_Text2.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();


			if (Current_Purchasing_Obj.gameObject != null) {
				foreach (GameObject Lock_Objs in Current_Purchasing_Obj.LockingChild_Images) {
					if (Lock_Objs != null) {
						Lock_Objs.SetActive (false);
					}
				}
				// "_Item_Cash" is the key Items_.Start reads to keep a coins item unlocked on
				// later runs.
				PlayerPrefs.SetInt (Current_Purchasing_Obj.gameObject.name+"_Item_Cash", 1);
				PlayerPrefs.SetInt (Current_Purchasing_Obj.gameObject.name+"_Item_Status", 1);
				// The item's GameObject name must be a number that Convert.ToInt16 accepts. A name
				// of "3" gives indx 2, which marks "Player_Pucharse_status_of_2" as bought and
				// stores 2 as "PlayerIndex".
				indx = System.Convert.ToInt16 (Current_Purchasing_Obj.gameObject.name);
				indx -= 1;
				PlayerPrefs.SetInt ("Player_Pucharse_status_of_"+indx,1);
				PlayerPrefs.SetInt ("PlayerIndex", indx);
				Debug.Log ("Current_Purchasing_Obj.gameObject.name"+Current_Purchasing_Obj.gameObject.name);
				PlayerPrefs.Save ();

				Debug.Log ("Player_Pucharse_status_of_"+System.Convert.ToInt16(Current_Purchasing_Obj.gameObject.name)+":"+ PlayerPrefs.GetInt ("Player_Pucharse_status_of_"+System.Convert.ToInt16(Current_Purchasing_Obj.gameObject.name)));

				// Updates the live item so its next Button_Click skips the unlock flow.
				Current_Purchasing_Obj.Item_Status=true;
			}

			UnlockDialogue.SetActive (true);
			Unlocked_.SetActive (false);
			NotEnoughCash_.SetActive (false);
			WatchVideoDialogue.SetActive (false);
			NoVideoDialogue.SetActive (false);
			Success_.SetActive (true);

		} else {
			Unlocked_.SetActive (false);
			WatchVideoDialogue.SetActive (false);
			NoVideoDialogue.SetActive (false);
			NotEnoughCash_.SetActive (true);
		}
		ClickSound ();

	}

	public void Cancel(){
		if (UnlockDialogue != null) {
			UnlockDialogue.SetActive (false);
		}


		Unlocked_.SetActive(true);
		NotEnoughCash_.SetActive(false);
		Success_.SetActive (false);
		WatchVideoDialogue.SetActive (false);
		NoVideoDialogue.SetActive (false);
		ClickSound ();

	}

	/// <summary>
	/// Items_ uses this for rewarded items and free-coin offers; it only opens the watch-video
	/// panel and plays nothing yet.
	/// </summary>
	public void Show_Rewarded_VideoAd(){
		Unlocked_.SetActive(false);
		NotEnoughCash_.SetActive(false);
		Success_.SetActive (false);
		NoVideoDialogue.SetActive (false);
		WatchVideoDialogue.SetActive (true);

	}


	public void WatchRewardedVideo_Ad(){
		if(all_ads){
			all_ads.Play_Rewarded_Videos ();
		}
		ClickSound ();
	}


	/// <summary>
	/// When val is true and the item gives free coins, Free_Coins_Amount is added to the balance
	/// (1200 plus 100 saves 1300) and the coin text appears. Any other item is unlocked through the
	/// "&lt;name&gt;_Item_video" key that Items_.Start reads for rewarded items. A false val closes
	/// the dialog panels and opens NoVideoDialogue.
	/// </summary>
	public void Rewarding_Player(bool val){

		if (val) {
			if (Current_Purchasing_Obj!=null && Current_Purchasing_Obj.Is_Get_Free_Coins_By_video) {
			
				PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") + Current_Purchasing_Obj.Free_Coins_Amount);
				PlayerPrefs.Save ();
				Cash_Text.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();
				Cash_Text2.text = PlayerPrefs.GetFloat ("TotalCoins").ToString ();
				Unlocked_.SetActive (false);
				NotEnoughCash_.SetActive (false);
				Success_.SetActive (false);
				WatchVideoDialogue.SetActive (false);
				NoVideoDialogue.SetActive (false);
				UnlockDialogue.SetActive (false);
				StartCoroutine(Manage_Coins_Donor_Anim(  ));
				Debug.Log ("vall"+val);
			} else {

				foreach (GameObject Lock_Objs in Current_Purchasing_Obj.LockingChild_Images) {
					if (Lock_Objs != null) {
						Lock_Objs.SetActive (false);
					}
				}
				PlayerPrefs.SetInt (Current_Purchasing_Obj.gameObject.name + "_Item_video", 1);
				PlayerPrefs.Save ();
				Current_Purchasing_Obj.Item_Status=true;

				Unlocked_.SetActive (false);
				NotEnoughCash_.SetActive (false);
				Success_.SetActive (false);
				WatchVideoDialogue.SetActive (false);
				NoVideoDialogue.SetActive (false);
				UnlockDialogue.SetActive (false);
				Debug.Log ("vall"+val);


			}

		} else {
			Unlocked_.SetActive (false);
			NotEnoughCash_.SetActive (false);
			Success_.SetActive (false);
			WatchVideoDialogue.SetActive (false);
			UnlockDialogue.SetActive (false);
			NoVideoDialogue.SetActive (true);

			Debug.Log ("no video");
			Debug.Log ("vall-----"+val);

		}

	}


	public void ClickSound (){
		
		if(gameObject.GetComponent<AudioSource>()!=null)
			gameObject.GetComponent<AudioSource> ().Play ();
	}


	/// <summary>
	/// Reset to -1 at the start of each Unlock_Button and set from the item name when a purchase
	/// goes through.
	/// </summary>
	int indx=-1;
	IEnumerator Manage_Coins_Donor_Anim(  ){
		// Waits 0.3 s after the panels close, then shows the amount followed by "+", for example
		// "100+".
		yield return new WaitForSeconds (0.3f);
		Coins_dnor_Text.gameObject.SetActive (true);
		if (Current_Purchasing_Obj) {
			Coins_dnor_Text.GetComponent<Text>().text = Current_Purchasing_Obj.Free_Coins_Amount.ToString() + "+";

		}

	}

	public void Move_Down_Anim (RectTransform rect)
	{
		rect.gameObject.GetComponent<Animation> ().Stop ();
		// Stops the Animation first so a running clip does not override the new position, then
		// parks the rect 500 units below its anchor.
		rect.anchoredPosition3D = new Vector3 (0f, -500f, 0f);
	}
	#endregion



	#region Private_Functions





	#endregion





}

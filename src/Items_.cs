/*
 * Holds one unlockable shop item and its lock overlays. Start restores the lock state from
 * PlayerPrefs by item type: simple items are always open, coins items check "<name>_Item_Cash" and
 * rewarded items check "<name>_Item_video". Item_Status tracks whether the LockingChild_Images are
 * hidden. A click on a locked item hands it to CurrentCash, which runs the purchase or video
 * dialog and later writes the same keys.
 */
using UnityEngine;

public class Items_ : MonoBehaviour
{

	public enum Item_to_Pick{ simple, coins, rewarded };

	#region Raw_Image

	public Item_to_Pick Items_Value;
	public float cost_;
	public CurrentCash Current_Cash_Instance;
	public GameObject[] LockingChild_Images;
	public bool Item_Status;
	public bool Is_Get_Free_Coins_By_video;
	public float Free_Coins_Amount;
	Items_ item;

	#endregion

	#region MonoBehaviour Callbacks

	// Use this for initialization
	void Start () {

		if(GetComponent<Items_>()){
		// item is this same component. A click that arrives before Start passes null, which
		// HidingObject_Name ignores, so the previous target stays.
		item=GetComponent<Items_> ();
		}

		switch (Items_Value) {
		case Item_to_Pick.simple:
			foreach (GameObject Locks in LockingChild_Images) {
				if (Locks != null) {
					Locks.SetActive (false);
				}
			}
			Item_Status = true;
			break;
		case Item_to_Pick.coins:
			if (PlayerPrefs.GetInt (gameObject.name+"_Item_Cash") == 1) {
				foreach (GameObject Locks in LockingChild_Images) {
					if (Locks != null) {
						Locks.SetActive (false);
					}
				}
				Item_Status = true;
			} else {
				foreach (GameObject Locks in LockingChild_Images) {
					if (Locks != null) {
						Locks.SetActive (true);
					}
				}
				Item_Status = false;

			}
			break;
		case Item_to_Pick.rewarded:
			if (PlayerPrefs.GetInt (gameObject.name+"_Item_video") == 1) {
				foreach (GameObject Locks in LockingChild_Images) {
					if (Locks != null) {
						Locks.SetActive (false);
					}
				}
				Item_Status = true;
			} else {
				foreach (GameObject Locks in LockingChild_Images) {
					if (Locks != null) {
						Locks.SetActive (true);
					}
				}
				Item_Status = false;

			}
			break;
		}
				Debug.Log (PlayerPrefs.GetInt (gameObject.name + "_Item_Cash") + "---" + gameObject.name);


	}



	public void Button_Click (){

		// Unlocked items skip both branches and simple items have no branch, so those only play
		// the click sound.
		if (!Item_Status)
		switch (Items_Value) {
			case Item_to_Pick.coins:
				Current_Cash_Instance.HidingObject_Name (item);
				if (Current_Cash_Instance) {
					Current_Cash_Instance.UnlockItem (cost_);
				}
				break;
			case Item_to_Pick.rewarded:
				Current_Cash_Instance.HidingObject_Name (item);
				if (Current_Cash_Instance) {
					Current_Cash_Instance.Show_Rewarded_VideoAd ();
				}
				break;
			}

		Current_Cash_Instance.ClickSound ();
	}


	public void Auto_Unlock_ ()
	{
		foreach (GameObject Locks in LockingChild_Images) {
			if (Locks != null) {
				Locks.SetActive (false);
			}
		}
		// Writes the coin-purchase key whatever Items_Value is. On the next Start a coins item
		// reads it as unlocked, while a rewarded item checks a different key.
		PlayerPrefs.SetInt (gameObject.name+"_Item_Cash", 1);
		PlayerPrefs.Save ();
		Item_Status = true;
	}

	public void GetFree_Coins_Video_ ()
	{

		Current_Cash_Instance.HidingObject_Name (item);
					if (Current_Cash_Instance) {
						Current_Cash_Instance.Show_Rewarded_VideoAd ();
					}
				
	}
	/// <summary>
	/// Plays the rewarded video straight away, whereas GetFree_Coins_Video_ first opens the
	/// watch-video panel.
	/// </summary>
	public void GetFree_Coins_Video_simple ()
	{

		Current_Cash_Instance.HidingObject_Name (item);
		if (Current_Cash_Instance) {
			Current_Cash_Instance.WatchRewardedVideo_Ad ();
		}

	}

	#endregion

}

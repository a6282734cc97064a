/*
 * Applies the reward for a completed in-app purchase and drives the purchase dialogue. Fulfill
 * maps a product id to a reward: coin packs add to the float "TotalCoins" pref, close the dialogue
 * and start a coroutine that refreshes the coin labels; the remove-ads product stores "removeAds"
 * as 1, which Loading_ checks at startup; the unlock product raises four unlock prefs. Start
 * caches the dialogue's Animation and RectTransform, and the coin cases use both, so Start must
 * have run before a coin purchase completes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Collections;
using System.Collections.Generic;


public class PurchaseResults : MonoBehaviour
{

	public GameObject Purhase_Dialogue_Anim;
	public GameObject Purhase_Dialogue_Bg_;
	public GameObject Success_Dialogue;

	/// <summary>
	/// Filled in Start from Purhase_Dialogue_Anim; stays null if that object lacks the component.
	/// </summary>
	private Animation Purchase_Dialogue_Anim;
	private RectTransform rect;

	public GameObject Remove_Ads_Button;
	public GameObject Unlock_all_Button;
	public MissionSelection mission_slection;
	public AnimateText Coins_dnor_Text;
	public Text Currency_text;
	public Text Currency_text2;

	void Start()
	{
		if (Purhase_Dialogue_Anim && Purhase_Dialogue_Anim.GetComponent<Animation>()) {
			Purchase_Dialogue_Anim = Purhase_Dialogue_Anim.GetComponent<Animation> ();
		}	

		if (Purhase_Dialogue_Anim && Purhase_Dialogue_Anim.GetComponent<RectTransform>()) {
			rect = Purhase_Dialogue_Anim.GetComponent <RectTransform>();
		}	
	}


    /// <summary>
    /// A null product does nothing, and an id that matches no case is only logged.
    /// </summary>
    public void Fulfill(Product product)
    {
       if (product != null)
       { 
		   switch (product.definition.id)
		    {

			     case "com.pradojeep.carstunt.set1":
				        // The total is read, increased and written back; with 2500 stored, this
				        // pack leaves 3500, which the coroutine shows 0.8 s later.
				        PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") +1000f);
						StartCoroutine (Manage_Coins_Donor_Anim (1000f));
				        Debug.Log("You Got Money1!");
				        Purhase_Dialogue_Bg_.SetActive (false);
				        Success_Dialogue.SetActive (true);
				        Purchase_Dialogue_Anim.Stop ();
			            // After the animation stops, the dialogue is moved 500 units below its
			            // anchor so it is out of view.
			            rect.anchoredPosition3D = new Vector3 (0,-500,0);
				        break;

			     case "com.pradojeep.carstunt.set2":
				        PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") +2000f);
						StartCoroutine (Manage_Coins_Donor_Anim (2000f));
				        Debug.Log("You Got Money1!");
				        Purhase_Dialogue_Bg_.SetActive (false);
				        Success_Dialogue.SetActive (true);
				        Purchase_Dialogue_Anim.Stop ();
			            rect.anchoredPosition3D = new Vector3 (0,-500,0);
				        Debug.Log("You Got Money1!");
				        break;

				 case "com.pradojeep.carstunt.set3":
						PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") +3000f);
						StartCoroutine (Manage_Coins_Donor_Anim (3000f));
						Debug.Log("You Got Money1!");
					 	Purhase_Dialogue_Bg_.SetActive (false);
					    Success_Dialogue.SetActive (true);
					    Purchase_Dialogue_Anim.Stop ();
					    rect.anchoredPosition3D = new Vector3 (0,-500,0);
						Debug.Log("You Got Money1!");
					break;
			
				 case "com.pradojeep.carstunt.set4":
						PlayerPrefs.SetFloat ("TotalCoins", PlayerPrefs.GetFloat ("TotalCoins") +5000f);
						StartCoroutine (Manage_Coins_Donor_Anim (5000f));
						Debug.Log("You Got Money1!");
						Purhase_Dialogue_Bg_.SetActive (false);
						Success_Dialogue.SetActive (true);
						Purchase_Dialogue_Anim.Stop ();
						rect.anchoredPosition3D = new Vector3 (0,-500,0);
						Debug.Log("You Got Money1!");
				     break;

			     case "com.pradojeep.carstunt.removead":
				        Debug.Log("No ads!!!!");
				        // Saved at once so the removal persists; Loading_ skips creating ad
				        // objects while this value is 1.
				        PlayerPrefs.SetInt("removeAds", 1);
				        PlayerPrefs.Save();
				        if (Remove_Ads_Button) {
					        Remove_Ads_Button.SetActive (false);
				        }
				        // hide admob banner ad
				        AdNetwork.hideAdmob();
			            break;
			
			     case "com.deerhunting.unlockall":
				        Debug.Log("Unlock_All!!!!");
				        // All four unlock prefs are set to 10.
				        PlayerPrefs.SetInt("unlocking_no_pref", 10);
				        PlayerPrefs.SetInt("unlocking_tractor_pref", 10);
				        PlayerPrefs.SetInt("unlocking_jeep_pref", 10);
				        PlayerPrefs.SetInt("unlocking_jeep_imposi_pref", 10);
				        PlayerPrefs.Save();
				        if (Unlock_all_Button) {
					        Unlock_all_Button.SetActive (false);
				        }
				    break;

				 default:
				       Debug.Log(string.Format("Unrecognized productId \"{0}\"", product.definition.id));
				    break;

		    }
		}
    }

	/// <summary>
	/// Shows the dialogue background and plays its animation, skipping either step when that
	/// reference is unassigned.
	/// </summary>
	public void Play_Purchase_Dialogue_Anim(){
		
		if (Purhase_Dialogue_Bg_) {
			Purhase_Dialogue_Bg_.SetActive (true);
		}
		
		if (Purchase_Dialogue_Anim) {
			Purchase_Dialogue_Anim.Play ();
		}

	}


	/// <summary>
	/// Waits 0.8 s, then shows the amount followed by a plus sign (1000 becomes "1000+") and copies
	/// the stored total, already raised by Fulfill, into both currency labels.
	/// </summary>
	IEnumerator Manage_Coins_Donor_Anim( float val ){
		
		yield return new WaitForSeconds( 0.8f );
		Coins_dnor_Text.gameObject.SetActive ( true );
		Coins_dnor_Text.gameObject.GetComponent<Text> ().text = val + "+";
		
		Currency_text.text =  PlayerPrefs.GetFloat("TotalCoins").ToString();
		Currency_text2.text =  PlayerPrefs.GetFloat("TotalCoins").ToString();
	}


}

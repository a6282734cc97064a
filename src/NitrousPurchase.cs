/*
 * Nitrous buy button: if the player can afford NitrousCost, it deducts the cost, refills the car's
 * nitrous to 100 and adds a tenth to the fill bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class NitrousPurchase : MonoBehaviour {

	public float NitrousFillamount=0;
	public Image NitrousFillImage;
	public GameObject FullyCharged;
	public int NitrousCost=100;
	void Start () {
	
	}
	void showProgress(){
		NitrousFillImage.fillAmount += 0.1f;
	}
	public void OnButtonClick(){
		// Exactly NitrousCost coins is enough.
		if (TotalCurrency.Static.totalCurrency >= NitrousCost) {
			showProgress ();
			TotalCurrency.Static.SubtractCurrency (NitrousCost);
			FindObjectOfType<Car> ().NitrousAmount = 100f;
		}
		if (NitrousFillImage.fillAmount ==1f) {
			FullyCharged.SetActive (true);
		}
	}
}

/*
 * From the fourth enable onward, replaces the fail menu with the nitrous buy menu.
 */
using UnityEngine;

public class NitrousRecomendatation : MonoBehaviour {
	
	public GameObject NitrousBuyMenu;
	public GameObject GameFailmenu;
	int EnableCount;
	void OnEnable () {
		EnableCount++;
		if (EnableCount >3) {
			NitrousBuyMenu.SetActive (true);
			GameFailmenu.SetActive (false);
		}
	}
	
}

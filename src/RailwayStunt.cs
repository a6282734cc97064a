/*
 * Trigger that judges a stunt on the rails when the player enters it. If the Coin object is still
 * active, the Finish object is switched off and the car is crashed a second later; otherwise
 * Finish is switched on.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class RailwayStunt : MonoBehaviour {

    public GameObject Coin, Finish;

    UnityStandardAssets.Vehicles.Car.CarUserControl carScript;

	// Use this for initialization
	void Start () {
	
        carScript = FindObjectOfType<UnityStandardAssets.Vehicles.Car.CarUserControl>();
	}
    private void OnTriggerEnter(Collider incoming)
    {
        if (incoming.tag.Contains("Player") )
        {
            // An active coin means it was not collected.
            if (Coin.activeSelf)
            {
                // The one-second delay lets the car move on before the crash.
                Invoke("Carcrash", 1f);
                Finish.GetComponent<BoxCollider>().gameObject.SetActive(false);
            }
            else
                Finish.GetComponent<BoxCollider>().gameObject.SetActive(true);
        }
    }

    void Carcrash()
    {
        AceEvents.AceActionCall("crashCar", null);
        carScript.currentState = PlayerStates.Dead;
    }
}

/*
 * Fails the current stunt when stuntfFail is called: raises the crashCar action, clears the
 * completed flag and sets the car to Dead.
 */
using UnityEngine;
using UnityEngine.UI;

public class StuntFailOrPass : MonoBehaviour {

    UnityStandardAssets.Vehicles.Car.CarUserControl carScript;
	// Use this for initialization
	void Start () {
        carScript = FindObjectOfType <UnityStandardAssets.Vehicles.Car.CarUserControl>();
	}

    public void stuntfFail()
    {
        AceEvents.AceActionCall("crashCar", null);
        AceEvents.StuntCompleted = false;
        carScript.currentState = PlayerStates.Dead;
    }
}

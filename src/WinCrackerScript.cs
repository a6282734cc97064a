/*
 * Turns on every particle object in WinCrackerParticle when something tagged with Player enters
 * the trigger.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class WinCrackerScript : MonoBehaviour {

    public GameObject[] WinCrackerParticle;
	
    void OnTriggerEnter(Collider incoming)
    {
        // Contains matches any tag that includes Player, not only an exact match.
        if (incoming.tag.Contains("Player") )
        {
            foreach (GameObject obj in WinCrackerParticle)
            {
                 obj.SetActive(true);
            }
           
        }
    }
}

/*
 * One-shot pickup trigger: the first collider whose object name lacks "pist" enables nextObj,
 * plays clip_ through audio_, then clears isOn and disables this object.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class Picker : MonoBehaviour {

	public GameObject nextObj;
	public AudioSource audio_;
	public AudioClip clip_;


	bool isOn = true;

	void Start()
	{
		isOn = true;

	}


	void OnTriggerEnter(Collider cols)
	{
		if(!cols.gameObject.name.Contains("pist") && isOn)
		{

			if(nextObj)
			{   
				nextObj.SetActive (true);
			}
			if(audio_)
			{
				audio_.PlayOneShot(clip_);

			}

			isOn = false;
			gameObject.SetActive (false);
		}


	}

}

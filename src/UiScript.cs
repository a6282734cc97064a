/*
 * Keeps one UI object alive across scene loads; any later instance destroys its own game object.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
public class UiScript : MonoBehaviour {
	
	// Use this for initialization
	private void Awake(){
       
		if (!_instance)
		{
			_instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(gameObject);
	}
	static UiScript _instance;
}

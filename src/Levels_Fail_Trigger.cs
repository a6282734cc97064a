/*
 * Fails the level when an object tagged "Player", or one whose name contains "Collider", enters
 * this trigger, using the GameController found once in Start.
 */
using UnityEngine;

public class Levels_Fail_Trigger : MonoBehaviour {

	GameController game_controller;

	// Use this for initialization
	void Start () {
	
		game_controller=FindObjectOfType<GameController>();


	}

	void OnTriggerEnter(Collider cols){

		if (cols.gameObject.tag.Equals ("Player") || cols.gameObject.name.Contains ("Collider")) {
		
			if(game_controller){
				game_controller.LevelFailed(  );
				Debug.Log ("triggggerrrr");
			}
		
		}

	}
}

/*
 * Drives an intro camera animation chosen by the active scene's name. Holding any key speeds it
 * up, and control passes to CarFollowCamera once the camera moves left of the spawn point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadAnimator : MonoBehaviour {
	public  Animator[] cameraAnimator;
	Animator thisAnimator;
	public string levelName;
	Transform SpawnPoint;

	void Awake(){
		thisAnimator = GetComponent<Animator> ();
	}
	void Start () {
		SpawnPoint = GameObject.FindGameObjectWithTag ("SpawnPoint").transform;
		levelName = SceneManager.GetActiveScene ().name.ToLower ();
		Debug.Log (levelName);

		 // Checks run in order on the lowercased name, so the first matching substring wins.
		 // cameraAnimator needs at least seven entries, with index 0 as the fallback.
		 if (levelName.Contains("desert03")) {
			thisAnimator.runtimeAnimatorController = cameraAnimator[1].runtimeAnimatorController;
		} else if (levelName.Contains("desert15")) {
			thisAnimator.runtimeAnimatorController = cameraAnimator [2].runtimeAnimatorController;
		} else if (levelName.Contains("desert17")|| levelName.Contains ("desert18")) {
			thisAnimator.runtimeAnimatorController = cameraAnimator [3].runtimeAnimatorController;
		}
		else if(levelName.Contains("desert20")) {
			thisAnimator.runtimeAnimatorController = cameraAnimator [4].runtimeAnimatorController;
		}else if( levelName.Contains("portarea07")) {
			thisAnimator.runtimeAnimatorController = cameraAnimator [5].runtimeAnimatorController;
		} else if(levelName.Contains("portarea18") ) {
			thisAnimator.runtimeAnimatorController = cameraAnimator [6].runtimeAnimatorController;
		}
		else{
			thisAnimator.runtimeAnimatorController = cameraAnimator[0].runtimeAnimatorController;
		}
	}
	void Update(){
		if (Input.anyKey) {
			// Time scale grows by 0.2 every frame a key is held, and nothing here lowers it.
			Time.timeScale += 0.2f;
		}
		if (transform.position.x < SpawnPoint.position.x) {
			GetComponent<CarFollowCamera> ().enabled = true;
		}
	}
}

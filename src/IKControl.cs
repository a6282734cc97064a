/*
 * Points the character's head and both hands at the saved level's lookobj target while ikActive is
 * true, and hides activebutton on each such IK pass. setIk, sent by message from IKActivation,
 * sets the flag, and setToolPosition attaches the level's target to the character.
 */
using UnityEngine;

public class IKControl : MonoBehaviour {

	public bool ikActive { get; set; }
	protected Animator animator;
	public Transform[] lookobj;
	public GameObject activebutton;
	// Use this for initialization
	void Start () {
		
		animator = GetComponent<Animator>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setIk(bool v){
		ikActive = v;
	}

	public void setToolPosition(){

			// Level is one-based: level 2 raises lookobj[1] by one unit and parents it to this
			// object, so it then moves with the character.
			lookobj[PlayerPrefs.GetInt("Level")-1].position = new Vector3(lookobj[PlayerPrefs.GetInt("Level")-1].position.x,lookobj[PlayerPrefs.GetInt("Level")-1].position.y+1f,lookobj[PlayerPrefs.GetInt("Level")-1].position.z);
		lookobj[PlayerPrefs.GetInt("Level")-1].parent = gameObject.transform;
		}
	void OnAnimatorIK(){
		if(animator){
			if(ikActive){
				activebutton.SetActive(false);
				// lookobj is read at Level minus one on every IK pass, so the array needs an entry
				// for each level.
				if(lookobj != null){
					animator.SetLookAtWeight(1.0f);
					animator.SetLookAtPosition(lookobj[PlayerPrefs.GetInt("Level")-1].position);
				}
				if(lookobj != null){
					animator.SetIKPositionWeight(AvatarIKGoal.RightHand,1f);
					animator.SetIKRotationWeight(AvatarIKGoal.RightHand,1f);
					animator.SetIKPosition(AvatarIKGoal.RightHand,lookobj[PlayerPrefs.GetInt("Level")-1].position);
					animator.SetIKPositionWeight(AvatarIKGoal.LeftHand,1f);
					animator.SetIKRotationWeight(AvatarIKGoal.LeftHand,1f);
					animator.SetIKPosition(AvatarIKGoal.LeftHand,lookobj[PlayerPrefs.GetInt("Level")-1].position);
				}
			}else{
				animator.SetIKPositionWeight(AvatarIKGoal.RightHand,0f);
				animator.SetIKRotationWeight(AvatarIKGoal.RightHand,0f);
				animator.SetLookAtWeight(0.0f);
			}
		}
	}
}

/*
 * Five times a second, marks the object as flipped when its forward axis points mostly along world
 * -x.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dotTest : MonoBehaviour {

	public Vector3 CarDirection;
	Vector3 worldDirection=Vector3.right;
	public float dotProduct ;
	public bool isFliped;
	void Start () {
	}
	private void CheckFlip () {
		CarDirection =transform.forward;
		dotProduct=Vector3.Dot (CarDirection, worldDirection);
		// A dot product below -0.6 means the forward axis is more than about 127 degrees from +x.
		if(dotProduct< -0.6f){
			isFliped= true;

		}else{
			isFliped=false;
		}
		
	}
	float lastCheckTime;
	void Update () {
		if(Time.timeSinceLevelLoad-lastCheckTime <0.2f){
			return;
		}
		CheckFlip ();
		lastCheckTime=Time.timeSinceLevelLoad;
	}
}

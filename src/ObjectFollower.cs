/*
 * Each frame follows the target only along x, while y and z stay fixed at the offset values.
 */
using UnityEngine;

public class ObjectFollower : MonoBehaviour {
	public Transform target;
	Transform thisTrans;
	public Vector3 offset;
	void OnEnable(){
		thisTrans =transform;
	}

	void Update(){

		thisTrans.position=new Vector3 (target.position.x+offset.x  ,offset.y,offset.z);
	}
}

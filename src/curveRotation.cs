/*
 * Rotates the object about z by the curve's value at a sample point that advances at speed per
 * second and wraps to 0 past 1.
 */
using UnityEngine;

public class curveRotation : MonoBehaviour {
	public AnimationCurve curve;
	public float speed;
	private float increment = 0;
	Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = GetComponent<Transform>();
	}
	void Update(){
			increment += speed * Time.deltaTime;
			thisTransform.rotation = Quaternion.Euler(90,0, curve.Evaluate(increment));
		if(increment >1){
			increment =0;
		}
	}
}

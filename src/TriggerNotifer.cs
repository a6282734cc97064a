/*
 * Forces its collider to be a trigger, then on each entry sends functionName with the entering
 * collider's tag to every listener.
 */
using UnityEngine;

public class TriggerNotifer : MonoBehaviour {
	public GameObject[] TargetListners;
	public string functionName;
	void Start(){
		Collider collider =transform.GetComponent<Collider>();
		if (!collider.isTrigger) {
			collider.isTrigger = true;
		}
	}
	void OnTriggerEnter( Collider collider )
	{
		foreach (GameObject targetListner in TargetListners) {
			targetListner.SendMessage (functionName, collider.tag);
		}
	}
}

/*
 * Floats a UI text upward at moveSpeed units per second while its alpha drops by one per second,
 * and deactivates the object once alpha falls below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimateText : MonoBehaviour {
	public Text txt;
	public float alphaValue;
	private float old_AplhaValue;
	private Vector3 old_Position;
	
	public float moveSpeed = 100;
	// Use this for initialization
	void Start () {
		txt = GetComponent<Text> ();
		old_AplhaValue = alphaValue;
		old_Position = transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
	
			if (alphaValue <= 0) {
			txt.transform.Translate(new Vector2 (0, 0));
		} else {
			
			txt.transform.Translate(new Vector2 (0, moveSpeed) * Time.deltaTime);
			
			alphaValue -= Time.deltaTime;
			txt.color = new Color(1,1,1,alphaValue);
			if(alphaValue < -0.0){
				gameObject.SetActive(false);
			}
			Debug.Log("fade");
		}
	
	
	}
	void OnDisable(){
		// Restoring the values captured in Start lets the float and fade run again each time the
		// object is re-enabled.
		alphaValue = old_AplhaValue;
		transform.position = old_Position;
	}
}

/*
 * Watches four wheel colliders. When any wheel is airborne it hides the skid marks and adds 0.3 to
 * a counter each frame; landing with all four wheels resets the counter. If the counter passes
 * 100, the parent object is moved to the object tagged StartPoint.
 */
using UnityEngine;

public class IsWheelsOnGround : MonoBehaviour {

      public WheelCollider[] colliders;
      public bool carInAir; 
      float timeTicks = 0;
      public Transform StartPoin;
      public GameObject Skidmarks;
      bool isstartpointonce;
      // Use this for initialization
      void Start () {
            // An object tagged "StartPoint" must exist, or this lookup throws.
            StartPoin = GameObject.FindGameObjectWithTag("StartPoint").GetComponent<Transform>();
	
	}
	
	// Update is called once per frame
	void Update ()
      {
            if (!colliders[0].isGrounded || !colliders[1].isGrounded || !colliders[2].isGrounded || !colliders[3].isGrounded )
            {
                  carInAir = true;
                  // The counter passes 100 on about the 334th consecutive airborne frame, roughly
                  // 5.6 s at 60 fps.
                  timeTicks = timeTicks + 0.3f;
                  Skidmarks.SetActive(false);

            }
            else
            {
                  carInAir = false;
                  timeTicks = 0f;
                  Skidmarks.SetActive(true);
            }

            if (timeTicks > 100)
            {
                  isstartpointonce = true;
                  timeTicks = 0f;
            }

            if (isstartpointonce == true)
            {
                  transform.parent.position = StartPoin.position;
                  // localRotation matches the world rotation only when StartPoint has no rotated
                  // parent.
                  transform.parent.rotation = StartPoin.localRotation;
                  isstartpointonce = false;
            }
	}
}

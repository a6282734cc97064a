/*
 * Detects whether the front or back of the car is off the ground by casting short rays from two
 * marker transforms. While airborne, horizontal input pitches the car by rotating it around those
 * markers. When either ray misses, the animator's "doorState" opens; it closes again 5 s after the
 * last airborne frame. Car supplies the wheel colliders used for the grounded checks.
 */
using UnityEngine;

public class CarRayControl : MonoBehaviour {



      public GameObject car;
      public bool FrontInAir = false;
      public bool BackInAir = false;
      Rigidbody rigidbody;
      public Animator Playeranimator;
      public float minx;
      public float maxX; 
      float TurnAxis;
      Car carControl;
      public GameObject hitParticlePrefab;
      float lastOpenTime;
      float lastHitSoundTime;

      float moveHorizontal;
      public Transform FrontRaytranfrom;
      public Transform BackRayTransfrom;
      public float DrawRayLength = 1;
      public float InAirRotationSpeed = 0.5f;
      // Use this for initialization
      void Start() {
            rigidbody = GetComponent<Rigidbody>();
            carControl = GetComponent<Car>();
      }

      // Update is called once per frame
      void Update() {
            TurnAxis = Input.GetAxis("Horizontal");

            Debug.DrawRay(FrontRaytranfrom.position, FrontRaytranfrom.up  * -DrawRayLength, Color.red);

            RaycastHit hit;

            // The front ray points along the marker's -up direction and is DrawRayLength long.
            if (Physics.Raycast(FrontRaytranfrom.position, -FrontRaytranfrom.up, out hit, DrawRayLength))
            {
                  FrontInAir = false;
            }
            else 
            {
                  FrontInAir = true;
                  if(Playeranimator == null)
                  {
                        // With no animator, Update ends here, so the back ray and the in-air
                        // rotation are skipped for this frame.
                        return;

                  }
                  Playeranimator.SetBool("doorState", true);
                  lastOpenTime = Time.timeSinceLevelLoad;
            }

            Debug.DrawRay(BackRayTransfrom.position, BackRayTransfrom.up  * DrawRayLength, Color.red);
            // The back ray points along the marker's +up direction, unlike the front ray, so the
            // back marker must be oriented to face the ground that way.
            if (Physics.Raycast(BackRayTransfrom.position, BackRayTransfrom.up, out hit, DrawRayLength))
            {
                  BackInAir = false;



            }
            else
            {
                  BackInAir = true;
                  if (Playeranimator == null) {
                        return;
                  }
                  if (Playeranimator == null)
                  {
                        return;

                  }
                  Playeranimator.SetBool("doorState", true);
                  lastOpenTime = Time.timeSinceLevelLoad;
            }

            if (FrontInAir)
            {
                  // Wheel 0 must be off the ground as well. Positive input pivots around the front
                  // marker and negative input around the back marker.
                  if(!carControl.wheelColliders[0].isGrounded)
                  {
                        if (TurnAxis > 0)
                        {
                              // Turns by InAirRotationSpeed times input degrees per frame, which
                              // is 0.5 degrees at full input. Because this runs in Update, the
                              // rate depends on frame rate.
                              transform.RotateAround(FrontRaytranfrom.position,FrontRaytranfrom.right, InAirRotationSpeed * TurnAxis);
                        }
                        else if (TurnAxis < 0)
                        {
                              transform.RotateAround(BackRayTransfrom.position, BackRayTransfrom.right, InAirRotationSpeed * TurnAxis);


                        }

                  }
            }
            // Uses wheel 3 as the rear grounded check and reacts only to negative input.
            if (BackInAir && TurnAxis < 0 && !carControl.wheelColliders[3].isGrounded)
            {
                  transform.RotateAround(BackRayTransfrom.position, BackRayTransfrom.right, InAirRotationSpeed * TurnAxis);
            }

          


            // lastOpenTime is refreshed on every airborne frame, so the door closes 5 s after the
            // car last left the ground.
            if (Time.timeSinceLevelLoad - lastOpenTime > 5)
            {
                  lastOpenTime = Time.timeSinceLevelLoad;
                  if (Playeranimator == null){
                        return;
                  }
                  Playeranimator.SetBool("doorState", false);
            }
      }


}

/*
 * Drives a four-wheeled car through Unity WheelColliders, using a small state machine on
 * currentState. Each FixedUpdate first reads input through Controls. While the car is Alive, it
 * then picks the engine loop sounds, spends nitrous, applies motor torque, drag and brake torque,
 * and copies wheel poses onto the tire meshes. Trigger contacts are matched by collider name: they
 * count checkpoints, mark the finish, unlock nitrous and collect coins. The OnGameStart event
 * moves the car to Alive. Succeeded and Dead each raise OnGameEnd and then switch to None, so the
 * end-of-game work runs in one physics step only.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using System;
public class Car : MonoBehaviour {

      
      /// <summary>
      /// Static, so it is shared by every Car and keeps its value across scene loads. A Nitrous
      /// pickup sets it and the Dead case clears it.
      /// </summary>
      public static bool hasNitrous = false;
      private bool hasMagnet = false;
      [HideInInspector]
      public float MagnetTime = 5; 

      /// <summary>
      /// wheelColliders and tireMeshes are paired by index, and every loop runs over exactly four
      /// entries, so both arrays need at least four elements.
      /// </summary>
      public WheelCollider[] wheelColliders = new WheelCollider[4];
      public Transform[] tireMeshes = new Transform[4];

      public float maxTorque = 1000;

      public PlayerStates currentState;
      /// <summary>
      /// Static and only ever incremented in this class, so the count carries over between levels
      /// unless something else resets it.
      /// </summary>
      public static int checkPointCount = 0;

      float TargetCameraFov = 75;

      /// <summary>
      /// Used as the rigidbody's linear drag while braking, not as wheel brake torque.
      /// </summary>
      [Range(1, 20)]
      public float brakeForce = 1;
      public Transform centerOfMass;
      [HideInInspector]
      public Rigidbody rigidBody;
      public ParticleSystem fire;
      
      Transform thisTransfrom;

      /// <summary>
      /// OnEnable overwrites this with 1000, which the UI treats as a full tank. At a
      /// NitrousDecrement of 100 per second, 1000 gives ten seconds of boost.
      /// </summary>
      public float NitrousAmount = 100;

      public static int TempCoinCounter = 0;


      public float NitrousDecrement = 100;
      public float steer;
      public float VerticalAxis;
      /// <summary>
      /// A value of 2 means nitrous already set the tripled torque in this step, so the normal
      /// torque loop must not overwrite it. A value of 1 means throttle torque applies.
      /// </summary>
      int boostervalue;

      public Transform CamTarget;
      /// <summary>
      /// The distance the body is shoved forward on each physics step of nitrous, on top of the
      /// torque. At 0.05 and 50 steps per second, that is an extra 2.5 units per second.
      /// </summary>
      [Range(0, 1.1f)]
      public float NitrousSpeed = 0.05f;
      public float speedLimit;
      public float carbreak = 1;
      public float carDotProduct;
      public bool doOnce = true;

      public AnimationCurve steerCurve;

      float originalCamFov;
      float slowdown;
      float finalAngle;

      void Awake() {
      }

      // Use this for initialization
      void Start() {
            // Reset here because the static counter would otherwise keep the coins from the
            // previous level.
            TempCoinCounter = 0;
            rigidBody = GetComponent<Rigidbody>();
            // centerOfMass must be assigned. Its localPosition is relative to its parent, so it
            // matches the body's local space only when it is a direct child of the car.
            rigidBody.centerOfMass = centerOfMass.localPosition;

            thisTransfrom = GetComponent<Transform>();

            // Kept so that braking drag can be undone on every physics step.
            startingDragValue = rigidBody.drag;

      }

      void OnEnable() {
            // Refills the tank each time the component is enabled, replacing the inspector value.
            NitrousAmount = 1000;
            // Paired with the removal in OnDisable, so a disabled or destroyed car no longer
            // receives game-start events.
            AceEvents.OnGameStart += OnGameStart;
      }
      void OnDisable() {
            AceEvents.OnGameStart -= OnGameStart;
      }

 
      void OnGameStart(object obj, EventArgs args) {
          
                  currentState = PlayerStates.Alive;
       
      }

      float lastTimeIncrease = 0;
      float startingDragValue;

      /// <summary>
      /// Pickups are told apart by substrings of the collider name, not by tags. A name that
      /// contains several keywords runs each matching branch.
      /// </summary>
      void OnTriggerEnter(Collider incoming) {
            if (incoming.name.Contains("CheckPoint")) {

                  // Debounces checkpoints. An entry at 10.0 s counts and disables that collider.
                  // Another checkpoint entered at 10.6 s is ignored and stays enabled, while one
                  // entered at 11.2 s counts.
                  if (Time.timeSinceLevelLoad - lastTimeIncrease > 1) {
                        checkPointCount++;
                        incoming.enabled = false;
                        lastTimeIncrease = Time.timeSinceLevelLoad;
                  }

            }
            if (incoming.name.Contains("Finish")) {
                  // Only an Alive car can succeed, so a dead car that reaches the finish stays
                  // dead.
                  if (currentState == PlayerStates.Alive) {
                        currentState = PlayerStates.Succeeded;
                  }

            }
            if (incoming.name.Contains("Nitrous")) {
                  AceEvents.PlayLoopSound(string.Empty, null);
                  incoming.gameObject.SetActive(false);
                  hasNitrous = true;

            }
            if (incoming.name.Contains("Magnet")) {
                  AceEvents.PlaySingleShotClip(string.Empty, null);
                  incoming.gameObject.SetActive(false);
            }
            if (incoming.name.Contains("Coin")) {
                  AceEvents.PlaySingleShotClip("CoinPickup", null);
                  // The local count and the AceEvents total both grow by one for each coin.
                  TempCoinCounter++;
                  incoming.gameObject.SetActive(false);
                  AceEvents.AddCoins(1, null);
            }





      }


      void Controls() {

            // Axes are read through the cross-platform input manager, so virtual on-screen axes
            // and the keyboard both feed them.
            steer = CrossPlatformInputManager.GetAxis("Horizontal");
            VerticalAxis = CrossPlatformInputManager.GetAxis("Vertical");
      // Space turns nitrous on only after a Nitrous pickup; releasing it turns nitrous off. The
      // held state is read, as a physics step can miss or repeat a frame's key down and up.
      if(hasNitrous) {
            isNitrousOn = Input.GetKey(KeyCode.Space);
      }


      }
      private bool isNitrousOn;
      bool checkedChances;
      /// <summary>
      /// Controls runs before the state switch, so input is read even while the car is Idle or
      /// finished.
      /// </summary>
      void FixedUpdate() {
            Controls();
            switch (currentState) {
                  case PlayerStates.Idle:
                        break;
                  case PlayerStates.Alive:

                        // The UI receives a fraction of the 1000 tank: 750 reports 0.75. The last
                        // draining step can leave the amount slightly below zero.
                        AceEvents.UpdateNitrous(NitrousAmount / 1000, null);

                        // Any nonzero throttle swaps the idle loop for the run loop that matches
                        // the surface; zero throttle brings back the idle loop.
                        if (VerticalAxis != 0) {
                              AceEvents.StopLoopSound("CarIdle", null);
                              if (AceEvents.CarOnMetal) {
                                    AceEvents.PlayLoopSound("CarRunOnMetal", null);
                                    AceEvents.StopLoopSound("CarRun", null);
                              }
                              else {
                                    AceEvents.PlayLoopSound("CarRun", null);
                                    AceEvents.StopLoopSound("CarRunOnMetal", null);

                              }
                              
                        }
                        else {
                              AceEvents.PlayLoopSound("CarIdle", null);
                              AceEvents.StopLoopSound("CarRun", null);
                        }

                        // While nitrous is held and fuel remains, throttle is forced to full, each
                        // wheel gets three times maxTorque, and the body is also moved directly
                        // forward.
                        if (isNitrousOn && NitrousAmount > 0) {
                              VerticalAxis = 1;
                              boostervalue = 2;

                              // Scaled by deltaTime, so the drain rate is per second and does not
                              // depend on the physics step length.
                              NitrousAmount -= Time.deltaTime * NitrousDecrement;
                              fire.Play();

                              rigidBody.MovePosition(thisTransfrom.position + thisTransfrom.forward * NitrousSpeed);

                              for (int i = 0; i < 4; i++) {

                                    wheelColliders[i].motorTorque = maxTorque * 3;

                              }
                        }
                        else {
                              fire.Stop();
                              boostervalue = 1;
                        }




                        // Torque follows VerticalAxis, unless nitrous set its tripled torque this
                        // step; brakes are released here and set again below while a key holds them.
                        for (int i = 0; i < 4; i++) {
                             
                              // Skipped when nitrous is active, so the tripled torque set above
                              // survives this loop.
                              if (boostervalue == 1)
                                    wheelColliders[i].motorTorque = (VerticalAxis ) * maxTorque;
                              wheelColliders[i].brakeTorque = 0;
                              // Each wheel overwrites IdleCar, so the flag ends up reflecting only
                              // the last wheel, index 3.
                              if(wheelColliders[i].rpm <= 10) {
                                    AceEvents.IdleCar = true;
                              }
                              else {
                                    AceEvents.IdleCar = false;
                              }
                             
                        }
                        rigidBody.drag = startingDragValue;

                        // The braking drag needs throttle below -0.5, a moving body and wheel 0 on
                        // the ground. Throttle between -0.5 and 0 only reverses the torque.
                        if (VerticalAxis < -0.5f)
                        {
                        
                              if (rigidBody.velocity.magnitude != 0 && wheelColliders[0].isGrounded == true)
                              {
                                    rigidBody.drag = brakeForce;
                              }
                              else
                                    rigidBody.drag = startingDragValue;
                        }
                        else
                              rigidBody.drag = startingDragValue;


                        UpdateMeshesPositions(VerticalAxis);


                        // Any airborne wheel restores the normal drag. Braking drag therefore
                        // holds only while all four wheels are grounded.
                        for (int i = 0; i < 4; i++) {
                              if (!wheelColliders[i].isGrounded) {
                                    rigidBody.drag = startingDragValue;
                              }
                        }

                        if (VerticalAxis > 0)
                        {
                              // S held while throttle is positive, or W held while it is
                              // negative, puts 20000 brake torque on every wheel.
                              if (Input.GetKey(KeyCode.S))
                              {
                                    for (int i = 0; i < 4; i++)
                                    {
                                          wheelColliders[i].brakeTorque = 20000;
                                    }
                              }
                        }
                        if (VerticalAxis < 0)
                        {
                              if(Input.GetKey(KeyCode.W))
                              {
                                    for (int i = 0; i < 4; i++)
                                    {
                                          wheelColliders[i].brakeTorque = 20000;
                                    }
                              }
                        }


                        break;
                  case PlayerStates.Succeeded:
                        // Setting None right after this means the end event is raised once, not on
                        // every step.
                        AceEvents.OnGameEnd(null, null);
                        currentState = PlayerStates.None;

                        break;
                  case PlayerStates.Dead:

                        AceEvents.StopLoopSound("CarIdle", null);
                        AceEvents.PlayLoopSound("FireLoop", null);
                        
                        // Dropping the nitrous unlock here stops the next run from starting with
                        // nitrous already available.
                        hasNitrous = false;
                        AceEvents.OnGameEnd(null, null);
                        currentState = PlayerStates.None;

                        // A newly created struct leaves the slip and value fields at zero, so only
                        // stiffness is set on the wheels' forward friction.
                        WheelFrictionCurve fallfriction = new WheelFrictionCurve();
                        fallfriction.stiffness = 0.5f;
                        for (int i = 0; i < 4; i++) {
                              wheelColliders[i].forwardFriction = fallfriction;
                        }
                        break;


            }
      }


      void UpdateMeshesPositions(float axis)
      {
            for (int i = 0; i < 4; i++)
            {
                  Quaternion quat;
                  Vector3 pos;

                  wheelColliders[i].GetWorldPose(out pos, out quat);


                  tireMeshes[i].position = pos;
                  tireMeshes[i].rotation = quat;
            }
      }

      /// <summary>
      /// Only changes the state. The Dead case in FixedUpdate does the sounds, the game-end event
      /// and the friction change on the next physics step.
      /// </summary>
      void ChangeToDeadState() {
            currentState = PlayerStates.Dead;
      }


}

/*
 * Drives a player car that is held to the z = 0 plane. It subscribes to AceEvents while enabled,
 * reads cross-platform input every FixedUpdate and acts on it according to currentState. While
 * Alive, horizontal input tilts the rigidbody, vertical input goes to CarController as throttle,
 * and linear and angular drag are retuned. Trigger contacts count coins and checkpoints and can
 * move the state to Succeeded. Succeeded and Dead are each handled in one physics step and then
 * become None, which stops further handling. The follow camera is updated by hand in LateUpdate.
 */
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.ImageEffects;

namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        public UnityEngine.Rigidbody CarRigidbody;
        /// <summary>
        /// Static, so it is shared by every instance, and nothing in this class resets it.
        /// </summary>
        public static int checkPointCount=0;
        public PlayerStates currentState;
        public float DrawRayLength = 1f;

        [SerializeField] private Transform RotationCenter;

        /// <summary>
        /// Level time of the last counted checkpoint, used as a one-second debounce.
        /// </summary>
        private float lastTimeIncrease;
        public static bool hasNitrous;
        private int TempCoinCounter;
        private bool isNitrousOn;

        public float InAirRotationSpeed = 0.5f;
        public float NitrousAmount = 100f;
        public float NitrousDecrement = 100f;
        public float NitrousSpeed = 0.05f;
        public ParticleSystem fire;
        public GameObject CoinEffect;
        private BlurOptimized blurScript;
        private CarFollowCamera camScript;
        private CarController m_Car; // the car controller we want to use

        public GUISkin skin;

        private float lastRotFixTime;
        private Quaternion deltaRotation;
        private float Horizontal;
        private float Vertical;
        private Transform thisTransform;

        private void OnEnable()
        {
            // The main camera must carry a CarFollowCamera, which is pointed at this car here.
            camScript = Camera.main.GetComponent<CarFollowCamera>();
            // Each subscription is removed in OnDisable, so re-enabling does not add a second
            // handler.
            AceEvents.AceActionCall += OnAceAction;
            camScript.targetCar = transform;
            AceEvents.OnGameStart += OnGameStart;
            currentState = PlayerStates.Alive;
        }


        private void OnDisable()
        {
            AceEvents.AceActionCall -= OnAceAction;
            AceEvents.OnGameStart -= OnGameStart;
        }


        public void OnAceAction(object obj, EventArgs args)
        {
            if (obj.ToString().Contains("crashCar"))
            {
                AceEvents.PlayLoopSound("FireLoop", null);
            }
        }


        private void blurEnable()
        {
            Debug.Log("blurenabled");
            blurScript.enabled = AceEvents.EffectsEnabled;
        }


        private void OnTriggerEnter(Collider incoming)
        {
            // The coin is deactivated so it cannot fire again, and its effect is destroyed after 2
            // seconds.
            if (incoming.name.Contains("Coin"))
            {
                AceEvents.PlaySingleShotClip("CoinPickup", null);
                var coinEffectObject = Instantiate(CoinEffect, incoming.transform.position, Quaternion.identity);
                Destroy(coinEffectObject, 2);
                TempCoinCounter++;
                incoming.gameObject.SetActive(false);
                AceEvents.AddCoins(1, null);
            }


            // Debounce example: checkpoints at 10.0s and 10.5s count once, and one at 11.2s counts
            // again. Disabling the collider also stops that checkpoint from counting twice.
            if (incoming.name.Contains("CheckPoint") && Time.timeSinceLevelLoad - lastTimeIncrease > 1.0f)
            {
                checkPointCount++;
                incoming.enabled=false;
                lastTimeIncrease = Time.timeSinceLevelLoad;
            }


            // Finish only counts while Alive, so a dead car cannot succeed.
            if (incoming.name.Contains("Finish") && currentState == PlayerStates.Alive)
            {
                currentState = PlayerStates.Succeeded;
            }
        }
           


        private void Awake()
        {
            blurScript = FindObjectOfType<BlurOptimized>();
            thisTransform = GetComponent<Transform>();
            CarRigidbody = GetComponent<Rigidbody>();
            m_Car = GetComponent<CarController>();
        }


        private void OnGameStart(object obj, EventArgs args)
        {
            currentState = PlayerStates.Alive;
        }


        private void OnGUI() 
        {
            // The velocity and speed readouts appear only when a skin is assigned.
            if(skin==null)
            {
                return;
            }

            GUI.skin = skin;

            GUI.Label(new Rect(0,50,500,80),CarRigidbody.velocity.ToString());
            GUI.Label(new Rect(0, 150, 500,80), m_Car.CurrentSpeed.ToString());
        }


        public void LateUpdate()
        {
            // Runs after physics and movement, so the camera tracks the car's final position for
            // the frame.
            camScript.ManualUpdate();
        }


        private void FixedUpdate()
        {
            Horizontal = CrossPlatformInputManager.GetAxis("Horizontal");
            Vertical = CrossPlatformInputManager.GetAxis("Vertical");

            switch (currentState)
            {
                case PlayerStates.Idle:
                    break;
                case PlayerStates.Alive:

                    // Horizontal input becomes pitch about the x axis, not steering. It is dropped
                    // when wheel 2 (negative input) or wheel 1 (positive input) is grounded. For
                    // example, Horizontal 1 at a 0.02s step rotates 2 degrees.
                    if (Horizontal < 0.0f && m_Car.m_WheelColliders[2].isGrounded == true)
                    {
                        Horizontal = 0.0f;
                    }
                    else if (Horizontal > 0.0f && m_Car.m_WheelColliders[1].isGrounded == true)
                    {
                        Horizontal = 0.0f;
                    }    


                    deltaRotation = Quaternion.Euler(100 * Horizontal * Time.deltaTime, 0, 0);
                                   
                    CarRigidbody.MoveRotation(CarRigidbody.rotation*deltaRotation);




                    // Input against the x velocity while wheel 0 is grounded sets drag 3 as a
                    // brake. The else branch below keeps it, because a Lerp factor of 0 leaves
                    // drag unchanged.
                    if ((Vertical > 0.1f && CarRigidbody.velocity.x<-1f)||(Vertical < -0.1f && CarRigidbody.velocity.x>1f))
                    {
                        if (m_Car.m_WheelColliders[0].isGrounded)
                        {
                            CarRigidbody.drag = 3;
                        }
                    }

                    // Steering, footbrake and handbrake are passed as 0, since horizontal input is
                    // used for pitch.
                    m_Car.Move(0f, Vertical, 0f, 0f);

                    // Angular drag of 4 damps rotation whenever wheel 0 or wheel 2 is off the
                    // ground.
                    if (!m_Car.m_WheelColliders[0].isGrounded || !m_Car.m_WheelColliders[2].isGrounded)
                    {
                        CarRigidbody.angularDrag = 4;
                    }
                    else
                    {
                        CarRigidbody.angularDrag = 0;
                    }

                    
                    // Drag is cleared when input matches the direction of travel or x speed is
                    // under 0.1.
                    if ((Vertical > 0.1f && CarRigidbody.velocity.x > 0f) || (Vertical < -0.1f && CarRigidbody.velocity.x < 0f))
                    {
                        CarRigidbody.drag = 0f;
                    }
                    else if(CarRigidbody.velocity.x < 0.1f && CarRigidbody.velocity.x > -0.1f)
                    {
                        CarRigidbody.drag = 0f;
                    }
                    else
                    {
                        if (m_Car.m_WheelColliders[0].isGrounded)
                        {
                            CarRigidbody.drag = Mathf.Lerp(CarRigidbody.drag, 1f, Time.deltaTime * 0f);
                        }
                        else
                        {
                            // Airborne drag eases toward 0.01: at a 0.02s step the factor is 0.2,
                            // so drag 3 becomes 2.402.
                            CarRigidbody.drag = Mathf.Lerp(CarRigidbody.drag, 0.01f, Time.deltaTime * 10f);
                        }
                    }


                 
                    break;
                case PlayerStates.Succeeded:
                    // Stores only this run's coin count, overwriting any earlier value. Setting
                    // None makes this branch run once.
                    PlayerPrefs.SetInt("TotalCoint", TempCoinCounter);
                    AceEvents.OnGameEnd(null,null);
                    currentState = PlayerStates.None;
                    break;
                case PlayerStates.Dead:
                    // The car is stopped only if wheel 0 is grounded. Torque is then zeroed and
                    // CarController is disabled, so the car stays inert.
                    if (m_Car.m_WheelColliders[0].isGrounded)
                    {
                        CarRigidbody.velocity = Vector3.zero;
                    }
                    m_Car.m_FullTorqueOverAllWheels = 0;
                    currentState = PlayerStates.None;
                    m_Car.enabled = false;
                    break;
            }

            //lock the z-axis position of the car
            if (thisTransform.position.z != 0)
            {
                // Only position is corrected; velocity along z is not changed.
                thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y, 0);
            }
        }


        private void ChangeToDeadState()
        {
            // FixedUpdate processes Dead in its next step.
            currentState = PlayerStates.Dead;
        }
    

            
      
        private void OnCollisionStay(Collision incoming)
        {
            // The extra push below applies only while Alive and with all four wheels grounded. It
            // assumes m_WheelColliders has at least four entries.
            if (currentState != PlayerStates.Alive)
            {
                return;
            }



            for(int i = 0; i < 4; i++)
            {
                if (!m_Car.m_WheelColliders[i].isGrounded)
                {
                    return;
                }
            }



            if (Vertical!=0)
            {
                // Acceleration mode ignores mass: Vertical 0.5 adds 20 m/s² for each physics step
                // of contact.
                CarRigidbody.AddForce(transform.forward * 40 * Vertical, ForceMode.Acceleration);
            }
        }
    }
}

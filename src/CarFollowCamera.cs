/*
 * Follows the target car on x and y while holding the fixed world z from OffsetDistance. It eases
 * its rotation toward camRotation, whose pitch tracks the camera's own height. Start enables the
 * car's user control and turns off the intro animator. After 1.5 s, the car is set Alive and the
 * follow speed starts ramping up. ManualUpdate is not a Unity message, so it must be called from
 * elsewhere each frame.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public class CarFollowCamera : MonoBehaviour {
      Transform thisTransform;

      public float TargetSpeed = 35;

      float currentRoation;

      public Vector3 camRotation;

      CarUserControl carUserScript;

      float rotationDamping = 0;

      public Transform targetCar;

      bool reachTargetSpeed = false;

      public float speed = 1;
      public Vector3 OffsetDistance;

      void Awake() {
            // Parks the camera at (50, 0, 0) until the follow code pulls it toward the car.
            transform.position = new Vector3(50, 0, 0);
      }

      void OnEnable() {
            thisTransform = GetComponent<Transform>();
      }
      // Use this for initialization
      void Start() {
            carUserScript = GameObject.FindObjectOfType<CarUserControl>();
            carUserScript.enabled = true;
            GetComponent<Animator>().enabled = false;
            GetComponent<LoadAnimator>().enabled = false;
            // Invoke finds the method by its name string, so renaming lateSpeedChange breaks the
            // delayed start without a compile error.
            Invoke("lateSpeedChange", 1.5f);

      }


      void lateSpeedChange() {
            reachTargetSpeed = true;
            GameObject.FindObjectOfType<CarUserControl>().currentState = PlayerStates.Alive;
            Time.timeScale = 1;
      }
      public void ManualUpdate() {

            if (reachTargetSpeed) {
                  // At 60 fps the factor is about 0.83, so speed nearly reaches TargetSpeed within
                  // a few frames. Below 50 fps the factor passes 1 and Lerp clamps it to
                  // TargetSpeed at once.
                  speed = Mathf.Lerp(speed, TargetSpeed, Time.deltaTime * 50);
            }


            // The pitch in degrees equals the camera's world height: at y = 10 the camera tilts
            // down 10 degrees.
            camRotation.x = thisTransform.position.y;

            if (transform.position.y > 15) {
                  OffsetDistance.y = Mathf.Lerp(OffsetDistance.y, 3, Time.deltaTime);
            }
            else {
                  OffsetDistance.y = Mathf.Lerp(OffsetDistance.y, 1.96f, Time.deltaTime);
            }




            float targetAngle = 45.0f;
            float currentAngle = transform.eulerAngles.y;

            thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, Quaternion.Euler(camRotation), Time.deltaTime);

            Vector3 pos = new Vector3(targetCar.position.x + OffsetDistance.x, targetCar.position.y + OffsetDistance.y, OffsetDistance.z);
            // The step caps how fast the camera moves: at a speed of 35, it moves at most 105
            // units per second.
            thisTransform.position = Vector3.MoveTowards(thisTransform.position, pos, speed * Time.deltaTime * 3);

      }
}

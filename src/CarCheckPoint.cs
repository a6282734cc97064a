/*
 * Respawns the car at the last checkpoint it passed. Triggers whose names contain the upper-case
 * text "CHECKPOINT" store their first child as the respawn point and raise a counter. When
 * OnPlayerRespawn fires before any checkpoint, the whole scene reloads. Otherwise the body is
 * stopped and placed, its controller and input are re-enabled and set Alive, checkpoint-reset
 * listeners and barrels are told, and the background music restarts.
 */
using UnityStandardAssets.Vehicles.Car;
using UnityEngine.SceneManagement;
using UnityEngine;

public class CarCheckPoint : MonoBehaviour {
      public static bool CheckPointReset = false;
      Transform currentCheckPoint;
      Rigidbody rigidBody;
      float startDrag;

      public CarUserControl carusercontrolScript;
      public CarController carControllerScript;

      int checkPointCount = 0;

      void OnEnable() {
            carusercontrolScript = GetComponent<CarUserControl>();
            carControllerScript = GetComponent<CarController>();
            rigidBody = GetComponent<Rigidbody>();
            // An object named "SpawnPoint" must exist when this component is enabled; otherwise
            // Find returns null and the GetComponent call throws.
            currentCheckPoint = GameObject.Find("SpawnPoint").GetComponent<Transform>();
            
            startDrag = rigidBody.drag;
            // A continue after a crash (WatchVideo.PlayerRestart) respawns the car here.
            AceEvents.OnPlayerRespawn += OnPlayerRespawn;

      }

      void OnDisable() {
            AceEvents.OnPlayerRespawn -= OnPlayerRespawn;
      }

      void OnPlayerRespawn(object obj, System.EventArgs args) {
            ResetCarToCheckPoint();
      }

      void Update() {



      }


      public void ResetCarToCheckPoint() {
          
            // With no checkpoint passed, the level restarts from scratch instead of respawning.
            if (checkPointCount == 0)
            {
                  SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);
            }
            else
            {
                  rigidBody.velocity = Vector3.zero;
                  rigidBody.angularVelocity = Vector3.zero;
                  // Drag and mass are set to fixed values rather than restored from startDrag.
                  rigidBody.drag = 0;
                  rigidBody.mass = 500;
                  Time.timeScale = 1;
                  transform.position = currentCheckPoint.position;
                  // The heading is always 90 degrees of yaw, whatever the checkpoint's own
                  // rotation.
                  transform.eulerAngles = new Vector3(0, 90, 0);

                  if(CollisionHandler.expObj != null) {
                Destroy(CollisionHandler.expObj);
            }

                  carControllerScript.m_FullTorqueOverAllWheels = 2000;
                  carControllerScript.enabled = true;
                  carusercontrolScript.enabled = true;
                  carusercontrolScript.currentState = PlayerStates.Alive;


                  AceEvents.OnCheckPointReset(null, null);
                  BarrelController[] barrels = GameObject.FindObjectsOfType<BarrelController>();
                  foreach (BarrelController barrel in barrels) {
                        barrel.OnCheckPointReset();

                  }

                  AceEvents.StopLoopSound("FireLoop", null);
                  // The check is case-insensitive, so any scene whose name contains "desert" in
                  // any casing gets BG_MUSIC.
                  if (SceneManager.GetActiveScene().name.ToLower().Contains("desert")) {
                        AceEvents.PlayLoopSound("BG_MUSIC", null);

                  }
                  else {
                        AceEvents.PlayLoopSound("PortAreaMusic", null);
                  }


            }
      }

      void OnTriggerEnter(Collider incoming) {
            if (incoming.name.Contains("CHECKPOINT")) {
                  // The checkpoint needs at least one child, or GetChild throws. Re-entering the
                  // same checkpoint raises the count again.
                  currentCheckPoint = incoming.transform.GetChild(0).transform;
                  checkPointCount++;

            }

      }


}

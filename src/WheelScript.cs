/*
 * Each frame copies rotations from MainWheels 0 and 1 onto the two front wheels and from
 * MainWheels 2 and 3 onto the two rear wheels. MainWheels therefore needs four entries, and the
 * other arrays need two each.
 */
using UnityEngine;

public class WheelScript : MonoBehaviour {

      public Transform[] WheelsFront;
      public Transform[] WheelsRear;
      public Transform[] MainWheels;
      
      // Use this for initialization
      void Start () {
      
      }
      
      // Update is called once per frame
      void Update () {

            WheelsFront[0].transform.rotation = MainWheels[0].transform.rotation;
            WheelsFront[1].transform.rotation = MainWheels[1].transform.rotation;
            WheelsRear[0].transform.rotation = MainWheels[2].transform.rotation;
            WheelsRear[1].transform.rotation = MainWheels[3].transform.rotation;
      }
      
}

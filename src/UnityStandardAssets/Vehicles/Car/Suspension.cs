using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class Suspension : MonoBehaviour
    {
        // a simple script to raise / lower the suspension of the vehicle on the inside wheels

        public GameObject wheel; // the wheel object to transfer the local movement from

        private Vector3 m_TargetOriginalPosition;
        private Vector3 m_Origin;

		// Use this for initialization
		private void Start ()
        {
            // Rest positions are captured once, so later movement is measured from them.
            m_TargetOriginalPosition = wheel.transform.localPosition;
            m_Origin = transform.localPosition;
        }


        // Update is called once per frame
        private void Update()
        {
            // This part moves by the wheel's offset from rest. For example, if the wheel drops
            // 0.1, this part drops 0.1 from its own origin.
            transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
        }
    }
}

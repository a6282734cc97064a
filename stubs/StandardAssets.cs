// Stand-ins for the engine's standard assets: cross-platform input (reads the engine stand-in's
// axes), the blur image effect (renderer work: a plain component) and the car controller, which
// puts the throttle's share of the full torque on each wheel collider.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) { return Input.GetAxis(name); }
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class BlurOptimized : MonoBehaviour { }
}

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		public WheelCollider[] m_WheelColliders = new WheelCollider[4];
		public float m_FullTorqueOverAllWheels = 2000f;

		public float CurrentSpeed { get { return GetComponent<Rigidbody>().velocity.magnitude; } }

		public void Move(float steering, float accel, float footbrake, float handbrake)
		{
			foreach (WheelCollider wheel in m_WheelColliders)
			{
				wheel.motorTorque = accel * (m_FullTorqueOverAllWheels / m_WheelColliders.Length);
				wheel.brakeTorque = Mathf.Max(footbrake, handbrake) * m_FullTorqueOverAllWheels;
			}
		}
	}
}

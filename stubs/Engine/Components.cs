// Engine stand-in: physics, rendering, audio, animation and UI components. They keep the state
// the scripts set; nothing is simulated or drawn. Raycasts test the active BoxColliders' boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity, centerOfMass;
		public float drag, angularDrag = 0.05f, mass = 1f;
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		/// <summary>
		/// These set the transform at once here; Unity moves the body during the next physics step.
		/// </summary>
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		/// <summary>Every caller pushes with ForceMode.Acceleration: one step of it goes into velocity.</summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force * Time.deltaTime; }
		/// <summary>
		/// Does nothing here; Unity adds the torque, about the body's own axes.
		/// </summary>
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
	}

	public struct WheelFrictionCurve { public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness; }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque;
		/// <summary>Set by the host: nothing rolls here.</summary>
		public float rpm { get; set; }
		/// <summary>Set by the host: nothing touches the ground here.</summary>
		public bool isGrounded { get; set; }
		public WheelFrictionCurve forwardFriction;
		/// <summary>
		/// Gives the collider's own transform here; Unity gives the wheel's pose with suspension
		/// travel and spin.
		/// </summary>
		public void GetWorldPose(out Vector3 pos, out Quaternion quat) { pos = transform.position; quat = transform.rotation; }
	}

	public struct Ray { public Vector3 origin, direction; }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			bool found = false;
			// Only enabled BoxColliders are tested, as axis-aligned boxes ignoring the transform's
			// rotation and scale; Unity tests every collider shape as oriented and scaled.
			foreach (Object o in EngineHost.FindAll(typeof(BoxCollider)))
			{
				BoxCollider box = (BoxCollider)o;
				if (!box.enabled) continue;
				Vector3 c = box.transform.position + box.center, h = box.size * 0.5f;
				float[] lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
				float[] p = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z };
				float tMin = 0f, tMax = float.PositiveInfinity;
				bool inside = true, miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (p[i] < lo[i] || p[i] > hi[i]) inside = false;
					if (Math.Abs(v[i]) < 1e-8f) { if (p[i] < lo[i] || p[i] > hi[i]) miss = true; continue; }
					float t1 = (lo[i] - p[i]) / v[i], t2 = (hi[i] - p[i]) / v[i];
					tMin = Math.Max(tMin, Math.Min(t1, t2));
					tMax = Math.Min(tMax, Math.Max(t1, t2));
					if (tMin > tMax) miss = true;
				}
				// A ray that starts inside a collider does not hit it.
				if (miss || inside || tMin > best) continue;
				best = tMin;
				found = true;
				hitInfo = new RaycastHit { collider = box, point = origin + d * tMin, distance = tMin };
			}
			return found;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public ContactPoint(Vector3 point) { this.point = point; }
	}

	/// <summary>What the host hands to OnCollision* messages.</summary>
	public class Collision
	{
		public Collision(Collider collider, params ContactPoint[] contacts) { this.collider = collider; this.contacts = contacts; }
		public Collider collider { get; private set; }
		public ContactPoint[] contacts { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Material() { name = ""; }
		public Material(Material source) { name = source.name; color = source.color; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Reading materials here gives the same Material objects in a new array; Unity gives the
		/// renderer its own instances of them.
		/// </summary>
		Material[] mats = new Material[0];
		bool instanced;
		/// <summary>A copy on read; set the whole array to change the renderer.</summary>
		public Material[] materials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		/// <summary>The renderer's own copy of its first material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (mats.Length == 0) return null;
				if (!instanced) { mats[0] = new Material(mats[0]) { name = mats[0].name + " (Instance)" }; instanced = true; }
				return mats[0];
			}
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Object o in EngineHost.FindAll(typeof(Camera)))
					if (((Camera)o).enabled && ((Camera)o).CompareTag("MainCamera")) return (Camera)o;
				return null;
			}
		}
	}

	public sealed class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f, volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false when a clip that does not loop
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale)
		{
			EngineHost.Record("PlayOneShot " + (c == null ? "null" : c.name) + " " + volumeScale.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public class RuntimeAnimatorController : Object { }
	public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
		readonly Dictionary<AvatarIKGoal, float> ikRotationWeights = new Dictionary<AvatarIKGoal, float>();
		public float lookAtWeight;
		public Vector3 lookAtPosition;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		/// <summary>
		/// The trigger stays set here; Unity resets it once a transition uses it.
		/// </summary>
		public void SetTrigger(string name) { bools[name] = true; }
		public void SetLookAtWeight(float weight) { lookAtWeight = weight; }
		public void SetLookAtPosition(Vector3 position) { lookAtPosition = position; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeights[goal] = value; }
		public float GetIKRotationWeight(AvatarIKGoal goal) { float w; ikRotationWeights.TryGetValue(goal, out w); return w; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { Vector3 v; ikPositions.TryGetValue(goal, out v); return v; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Always true here; Unity returns false when there is no default clip to play.
		/// </summary>
		public bool Play() { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}

	public struct Keyframe
	{
		public float time, value;
		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
		/// <summary>Linear between keys, held flat past the ends.</summary>
		public float Evaluate(float time)
		{
			// Unity follows the keys' tangents instead, so its values between keys differ.
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].time)
					return Mathf.Lerp(keys[i - 1].value, keys[i].value, Mathf.InverseLerp(keys[i - 1].time, keys[i].time, time));
			return keys[keys.Length - 1].value;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class RectTransform : Component { public Vector3 anchoredPosition3D; }

	public class GUISkin : Object { }
	public static class GUI
	{
		public static GUISkin skin;
		public static void Label(Rect position, string text) { }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic
	{
		float fill = 1f;
		/// <summary>Kept within 0..1, as the engine does.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}
	public class Button : MonoBehaviour { public bool interactable = true; }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;
		public GameObject currentSelectedGameObject { get; private set; }
		void OnEnable() { current = this; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
	}
}

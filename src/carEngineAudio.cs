/*
 * Plays a looping engine clip on a shared scene audio source and bends its pitch with the car's
 * sideways speed.
 */
using UnityEngine;
public class carEngineAudio : MonoBehaviour
{
	private Rigidbody rigidBody;
	private AudioSource audio;
    public AudioClip EngineSound;
    [Range(0.0f, 1.0f)]
    public float maxVolume = .2f;

	void Start()
	{
		rigidBody = GetComponent<Rigidbody>();
        // Expects an object at SoundController/CarEngine with an AudioSource.
        audio = GameObject.Find("SoundController/CarEngine").GetComponent<AudioSource>();
        audio.enabled = true;
        audio.clip = EngineSound;
        audio.loop = true;
        audio.Play();
	}	
	
	void FixedUpdate()
	{
		// Example: x velocity 5 gives 1.5, clamped to 1.1; standing still gives 1.0.
		float motorSpeed = 1f + Mathf.Abs( rigidBody.velocity.x) * 0.1f;
		motorSpeed = Mathf.Clamp(motorSpeed, 0.9f, 1.1f);
		// Eases pitch toward the target instead of jumping.
		audio.pitch = Mathf.Lerp(audio.pitch, motorSpeed, Time.deltaTime * 10);
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the stunt mode's sounds by name for AceEvents: a looping source per loop sound, started
/// once and stopped on request, and one shots at their entry's volume. An empty or unknown name
/// plays nothing.
/// </summary>
public class SoundController : MonoBehaviour {

	public List<SoundsAndName> loopSounds = new List<SoundsAndName>();
	public List<SoundsAndName> singleShotSounds = new List<SoundsAndName>();
	public AudioSource singleShotSource;
	Dictionary<string, AudioSource> loopSources = new Dictionary<string, AudioSource>();

	void OnEnable() {
		AceEvents.PlayLoopSound += PlayLoop;
		AceEvents.StopLoopSound += StopLoop;
		AceEvents.PlaySingleShotClip += PlaySingleShot;
	}

	void OnDisable() {
		AceEvents.PlayLoopSound -= PlayLoop;
		AceEvents.StopLoopSound -= StopLoop;
		AceEvents.PlaySingleShotClip -= PlaySingleShot;
	}

	void PlayLoop(object obj, EventArgs args) {
		SoundsAndName sound = loopSounds.Find(s => s.name == obj as string);
		if (sound == null) return;
		AudioSource source;
		if (!loopSources.TryGetValue(sound.name, out source)) {
			source = gameObject.AddComponent<AudioSource>();
			source.clip = sound.clip;
			source.volume = sound.volume;
			source.loop = true;
			loopSources[sound.name] = source;
		}
		if (!source.isPlaying) source.Play();
	}

	void StopLoop(object obj, EventArgs args) {
		AudioSource source;
		if (obj is string && loopSources.TryGetValue((string)obj, out source)) source.Stop();
	}

	void PlaySingleShot(object obj, EventArgs args) {
		SoundsAndName sound = singleShotSounds.Find(s => s.name == obj as string);
		if (sound != null) singleShotSource.PlayOneShot(sound.clip, sound.volume);
	}

}

/*
 * Serializable record pairing a name with an audio clip and a playback volume, editable in the
 * inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
[Serializable]
public class SoundsAndName {

    public string name;
    public AudioClip clip;
    [Range(0.0f, 1.0f)]
    public float volume = .5f;

}

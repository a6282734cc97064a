using UnityEngine;

/// <summary>
/// The stunt mode's player picker, referenced from the garage's CurrentCash.
/// </summary>
public class PlayerSelection : MonoBehaviour {
}

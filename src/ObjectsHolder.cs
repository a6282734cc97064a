using UnityEngine;

/// <summary>
/// Holds the prefabs that ObjectPlacerManual places by index; placers find it by its name.
/// </summary>
public class ObjectsHolder : MonoBehaviour {

	public GameObject[] Objects;
}

using UnityEngine;

/// <summary>
/// Serializable so arrays of it can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class players{
	public GameObject playerObject;//Character prefab
	public int price;		//Price of Character
	public string[] info;	//All informations
	public float[] percentage;	//Percentages Brking Gen, Speed etc

}

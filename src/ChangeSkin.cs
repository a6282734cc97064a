/*
 * Applies a chosen skin to the bike, steering and player body renderers by matching a clicked
 * object's name against the material names in texts. ChangeSkin_ applies the match, saves its
 * index in PlayerPrefs and closes every object in Dialogues_. TempChangeSkin_ applies the same
 * materials as a preview without saving or closing anything. Both reuse mats, mats1 and mats2 as
 * the material lists assigned back to the renderers, and the player body takes texts2 at the
 * matched index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeSkin : MonoBehaviour
{

	public GameObject bike_Body;
	public GameObject Steer_Body;
	public GameObject Player_Body;
	public Material[] texts;
	public Material[] texts2;
	public GameObject[] Dialogues_;
	public Material[] mats;
	public Material[] mats1;
	public Material[] mats2;
	// Use this for initialization
	void Start ()
	{
	}


	/// <summary>
	/// For each index whose material name equals name_.name, the inner loops leave every slot of
	/// mats, mats1 and mats2 holding the matched material if the renderer has at least one
	/// material. The array length sets the renderer's material count. A match at texts[2] saves 2
	/// under "Bike_Body_index", "SkinColor_index" and "Skin_Player_Body". texts2 must be at least
	/// as long as texts for a player-body match, and when several names match the last one wins.
	/// </summary>
	public void ChangeSkin_ (GameObject name_)
	{
		for (int i = 0; i < texts.Length; i++) {
			if (name_.name.Equals (texts [i].name)) {


				if (bike_Body != null) {
					foreach (Material currentMat in bike_Body.GetComponent<Renderer>().materials ) {
						for (int y = 0; y < mats.Length; y++) {
							mats [y] = currentMat;
							mats [y] = texts [i];
						PlayerPrefs.SetInt ("Bike_Body_index", i);
						PlayerPrefs.Save ();
						}
					}
					bike_Body.GetComponent<MeshRenderer> ().materials = mats;
				}
				if (Steer_Body != null) {
					foreach (Material currentMat1 in Steer_Body.GetComponent<Renderer>().materials ) {
						for (int z = 0; z < mats1.Length; z++) {
							mats1 [z] = currentMat1;
							mats1 [z] = texts [i];
						PlayerPrefs.SetInt ("SkinColor_index", i);
						PlayerPrefs.Save ();
						}
					}
					Steer_Body.GetComponent<MeshRenderer> ().materials = mats1;
				}
			if (Player_Body != null) {
				foreach (Material currentMat2 in Player_Body.GetComponent<SkinnedMeshRenderer>().materials ) {
					for (int z = 0; z < mats2.Length; z++) {
						mats2 [z] = currentMat2;
						mats2 [z] = texts2 [i];
						PlayerPrefs.SetInt ("Skin_Player_Body", i);
						PlayerPrefs.Save ();
						Debug.Log (PlayerPrefs.GetInt ("Skin_Player_Body")+".....player...");
					}
				}
				Player_Body.GetComponent<SkinnedMeshRenderer> ().materials = mats2;
			}

			}
	}
			// Runs whether or not any name matched, so the dialogues close even when no skin
			// changed.
			foreach (GameObject currentDialogue in Dialogues_) {
					currentDialogue.gameObject.SetActive (false);
			}
	}


	/// <summary>
	/// Matches and assigns exactly as ChangeSkin_ does, but writes nothing to PlayerPrefs, so the
	/// choice is not restored from the saved indexes.
	/// </summary>
	public void TempChangeSkin_ (GameObject name_)
	{
		for (int i = 0; i < texts.Length; i++) {
			if (name_.name.Equals (texts [i].name)) {
				
				
				if (bike_Body != null) {
					foreach (Material currentMat in bike_Body.GetComponent<Renderer>().materials ) {
						for (int y = 0; y < mats.Length; y++) {
							mats [y] = currentMat;
							mats [y] = texts [i];
						}
					}
					bike_Body.GetComponent<MeshRenderer> ().materials = mats;
				}
				if (Steer_Body != null) {
					foreach (Material currentMat1 in Steer_Body.GetComponent<Renderer>().materials ) {
						for (int z = 0; z < mats1.Length; z++) {
							mats1 [z] = currentMat1;
							mats1 [z] = texts [i];
						}
					}
					Steer_Body.GetComponent<Renderer> ().materials = mats1;
				}
				if (Player_Body != null) {
					foreach (Material currentMat2 in Player_Body.GetComponent<SkinnedMeshRenderer>().materials ) {
						for (int z = 0; z < mats2.Length; z++) {
							mats2 [z] = currentMat2;
							mats2 [z] = texts2 [i];
						}
					}
					Player_Body.GetComponent<SkinnedMeshRenderer> ().materials = mats2;
				}
				
			}
		}
	}
}

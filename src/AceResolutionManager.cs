/*
 * Picks a startup resolution, frame rate and quality level, and records the starting screen size
 * so Reset can restore it and Half can shrink from the current size.
 */
using UnityEngine;

public class AceResolutionManager : MonoBehaviour {

	// Static, so any instance's Reset restores the size the first one found.
	private static int width;
	private static int height;

	static public int count = 0;

	void OnEnable(){
		count++;
		
	}
	void Start () {
		// Setup runs only while count is exactly 1. Every instance adds one in OnEnable, so only
		// the first enabled instance configures the screen.
		if (count != 1) {
			return;
		}

		width  = Screen.width; 
		height = Screen.height;

		Application.targetFrameRate = 30;
		if (Screen.width > 1300) {
			Screen.SetResolution (1280, 720, true);
			QualitySettings.SetQualityLevel (2);
			AceEvents.EffectsEnabled = true;
		} else {
			QualitySettings.SetQualityLevel (0);
			// For example, 1280x720 divided by 1.55 and truncated gives 825x464.
			Screen.SetResolution (
				(int)(Screen.width / 1.55f), 
				(int)(Screen.height / 1.55f), 
				true);
			AceEvents.EffectsEnabled = false;
		}
	}

	public void Reset(){
		Screen.SetResolution (
			width, 
			height, 
			true);
	}

	public void Half(){
		// This divides the current size, so repeated calls keep shrinking it; 1280x720 becomes
		// 1024x576.
		Screen.SetResolution (
			(int)(Screen.width / 1.25f), 
			(int)(Screen.height / 1.25f), 
			true);
		QualitySettings.SetQualityLevel (0);
	}
}

/*
 * Pressing G switches to a 640x1136 windowed resolution and saves a numbered screenshot. The
 * number is kept in PlayerPrefs "number" and increases after each capture.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour {

      string resolution;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

            if (Input.GetKeyDown(KeyCode.G)) {
                  Screen.SetResolution(640, 1136, false);
                  resolution = "" + Screen.width + "X" + Screen.height;

                  // The file name looks like "ScreenShot-640X1136-3.png" for the fourth capture.
                  Application.CaptureScreenshot("ScreenShot-"+resolution + "-" + PlayerPrefs.GetInt("number", 0) + ".png");
                  PlayerPrefs.SetInt("number", PlayerPrefs.GetInt("number", 0) + 1);
            }
	}
}

/*
 * Starts a timed screen that fades the camera with iTween and, after 50 seconds, calls Skip to
 * show the loading object and load the GamePlay scene; Skip is public, so it can also run sooner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class timeScale : MonoBehaviour {
  
    public GameObject SkipBtn;
   
    public GameObject Loading;
   
  void Start ()
    {
        // WaitForSeconds counts scaled time, so a time scale left at 0 would stall the wait.
        Time.timeScale = 1;
        iTween.CameraFadeAdd ();
        iTween.CameraFadeTo(1, 1);
        iTween.CameraFadeFrom(1, 1);
        StartCoroutine(delay ());
      
    }
    IEnumerator delay()
    {
        yield  return new WaitForSeconds(50);
        Skip();
    }

   public void Skip()
    {
         Time.timeScale = 1;
            iTween.CameraFadeAdd();
            iTween.CameraFadeTo(1, 1);
            iTween.CameraFadeFrom(1, 1);
            Loading.SetActive(true);
            SceneManager.LoadScene("GamePlay");
   }


}

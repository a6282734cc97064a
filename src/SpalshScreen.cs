/*
 * Splash scene: sets normal time scale and loads the ad network. It creates the banner and
 * interstitial objects if their singletons are missing, keeps the screen awake, and loads
 * SceneName after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpalshScreen : MonoBehaviour {

      public string SceneName;
      public GameObject AdmobBanner_;
      public GameObject AdmobInterstitial_;

      void Awake() {
            Time.timeScale = 1;
            AdNetwork.loadAdNetwork();
            // The instance checks keep a second copy from being created when this scene loads
            // again.
            if (AdmobBanner.instance == null) {
                  Instantiate(AdmobBanner_);

            }

            if (AdmobInterstitial.instance == null) {
                  Instantiate(AdmobInterstitial_);
            }


      }

      // Use this for initialization
      void Start() {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            // The delay uses scaled time. Since Awake set timeScale to 1, it fires after two real
            // seconds.
            Invoke("loadMenuLevel", 2.0f);
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
      }


      void loadMenuLevel() {
            Application.LoadLevel(SceneName);
      }

}

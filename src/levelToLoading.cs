/*
 * A menu button that loads the scene named after its own GameObject. It saves the name under
 * "LevelToLoad", shows the loading menu, hides itself and plays a click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelToLoading : MonoBehaviour {
      public GameObject loadingMenu;

      public string prefStringToSave;

      public void OnClick() {
            // The GameObject's name must match a scene in the build.
            PlayerPrefs.SetString("LevelToLoad", this.gameObject.name);
            loadingMenu.SetActive(true);
            // LoadScene finishes on a later frame, so the lines after it still run in this one.
            SceneManager.LoadScene(PlayerPrefs.GetString("LevelToLoad"));
            this.gameObject.SetActive(false);
            AceEvents.PlaySingleShotClip("Click", null);
      }

      // Use this for initialization
      void Start() {


      }

      // Update is called once per frame
      void Update() {

      }
}

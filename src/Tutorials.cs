/*
 * Shows a tutorial panel with the HUD hidden, and skips straight to the countdown once the saved
 * launch count passes five.
 */
using UnityEngine;

public class Tutorials : MonoBehaviour
{

    public GameObject CountDownparent;
    public GameObject tutorial_info;
    public GameObject HudMenu;
    private void OnEnable() {

        tutorial_info.SetActive(true);
        HudMenu.SetActive(false);
    }


    void Start()
    {

        // A missing key reads as 0, so the first six launches count up and the seventh skips the
        // tutorial.
        if (PlayerPrefs.GetInt("Infocount") >5)
        {
            Show_Info();
        }  else {

            PlayerPrefs.SetInt("Infocount", PlayerPrefs.GetInt("Infocount") + 1); 
        }
        
    }
    

    public void Show_Info() {
        CountDownparent.SetActive(true);
        tutorial_info.SetActive(false);
    }
    

}

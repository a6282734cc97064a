/*
 * Runs the level-select screen for whichever mode is stored under the "mode" preference. Start
 * reads that mode's unlock count from PlayerPrefs, seeding it to 1 on the first visit, and hides
 * the first child of that many buttons. A button press passes a level number to myBtnUpFunctions.
 * That method checks it against the same unlock count, stores it as "Level" and loads the GamePlay
 * scene. Modes 1, 2 and 4 use level numbers starting at 1, 11 and 21.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MissionSelection : MonoBehaviour
{
    public AudioClip clickSound;
    public GameObject loadingImage;
    RaycastHit hit;
    Ray myRay;
    public GameObject[] Buttons;
    public int unlocking_no;

    
    int levelNum = 1;
  
    void Awake()
    {

    }
    void Start()
    {
         
        // A stored unlock count of 0 means this mode has not been opened before. In that case the
        // count is set to 1 and "Level" is set to the mode's first level (1, 11 or 21). For any
        // mode other than 1, 2 or 4, unlocking_no keeps its Inspector value.
        if ( PlayerPrefs.GetInt("mode")==1)
        {
            if (PlayerPrefs.GetInt("unlocking_tractor_pref") == 0)
            {
                PlayerPrefs.SetInt("unlocking_tractor_pref", 1); PlayerPrefs.SetInt(  "Level",1);
                unlocking_no = PlayerPrefs.GetInt("unlocking_tractor_pref");
            }
            else
            {
                unlocking_no = PlayerPrefs.GetInt("unlocking_tractor_pref");
                
            }
        }
        else  if (PlayerPrefs.GetInt("mode") == 2)
        {
            if (PlayerPrefs.GetInt("unlocking_jeep_pref") == 0)
            {
                PlayerPrefs.SetInt("unlocking_jeep_pref", 1); PlayerPrefs.SetInt("Level", 11);
                unlocking_no = PlayerPrefs.GetInt("unlocking_jeep_pref");
            }
            else
            {
                unlocking_no = PlayerPrefs.GetInt("unlocking_jeep_pref");

            }
        }
        else if (PlayerPrefs.GetInt("mode") == 4)
        {
            if (PlayerPrefs.GetInt("unlocking_jeep_imposi_pref") == 0)
            {
                PlayerPrefs.SetInt("unlocking_jeep_imposi_pref", 1); PlayerPrefs.SetInt("Level", 21);
                unlocking_no = PlayerPrefs.GetInt("unlocking_jeep_imposi_pref");
            }
            else
            {
                unlocking_no = PlayerPrefs.GetInt("unlocking_jeep_imposi_pref");

            }
        }

        // unlocking_no must not exceed Buttons.Length, because unlockLevels indexes Buttons from
        // 0.
        unlockLevels(unlocking_no);
        Debug.Log("mode on level is" + PlayerPrefs.GetInt("mode"));
        



    }
    public void Back_Butten()
    {
        SceneManager.LoadScene("ModeSelection");
    }
    /// <summary>
    /// btn is a level number, not a button index. Each branch subtracts its mode's offset before
    /// comparing with that mode's unlock count. For example, in mode 2 with unlocking_jeep_pref at
    /// 3, btn 13 gives 3 &gt;= 3 and loads level 13. btn 14 gives 4, matches no branch, and the
    /// press does nothing.
    /// </summary>
    public void myBtnUpFunctions(int btn)
    {

        if(PlayerPrefs.GetInt("unlocking_tractor_pref")>=btn &&PlayerPrefs.GetInt("mode")==1)
        {
            Debug.Log("ffffff");
            Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
            // The GamePlay scene reads "Level"; Timer, for one, sets its time limit from it.
            PlayerPrefs.SetInt("Level", btn);
            PlayerPrefs.Save();
            loadingImage.SetActive(true);
            SceneManager.LoadScene("GamePlay");
            Debug.Log("Button---Level_No." + btn);
        }



      else  if (PlayerPrefs.GetInt("unlocking_jeep_pref") >= (btn-10) && PlayerPrefs.GetInt("mode") == 2)
        {
            Debug.Log("ffffff");
            Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
            PlayerPrefs.SetInt("Level", (btn));
            PlayerPrefs.Save();
            loadingImage.SetActive(true);
            SceneManager.LoadScene("GamePlay");
            Debug.Log("Button---Level_No." + PlayerPrefs.GetInt("Level"));
        }



       else if (PlayerPrefs.GetInt("unlocking_jeep_imposi_pref") >= (btn - 20) && PlayerPrefs.GetInt("mode") == 4)
        {
            Debug.Log("ffffff");
            Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
            PlayerPrefs.SetInt("Level", (btn));
            PlayerPrefs.Save();
            loadingImage.SetActive(true);
            SceneManager.LoadScene("GamePlay");
            Debug.Log("Button---Level_No." + PlayerPrefs.GetInt("Level"));
        }






    }
    void myBtnDownFunctions(RaycastHit mhit)
    { }
    void levelSelect(int level)
    {
        levelNum = level + 1;
        Debug.Log("(levelSelect)Level Number " + levelNum + " is Clicked ");
    }
    /// <summary>
    /// Hides child 0 of Buttons[0] through Buttons[num-1], so a num of 3 affects the first three
    /// buttons. A num above Buttons.Length throws IndexOutOfRangeException.
    /// </summary>
    void unlockLevels(int num)
    {
        for (int a = 0; a < num; a++)
        {
            Buttons[a].transform.GetChild(0).gameObject.SetActive(false);
        }
    }
    public void BackButton_OnClickListener()
    {
        loadingImage.SetActive(true);
        SceneManager.LoadScene("MAinMenu");
    }

     
    


}

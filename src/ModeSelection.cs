/*
 * Mode-selection screen. A button press plays the click sound, stores the button's value as the
 * "mode" preference and loads the Garage_demo_01 scene through the delay coroutine.
 * MissionSelection later reads that "mode" value to choose its level range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ModeSelection : MonoBehaviour
{
    public AudioClip clickSound;
    public GameObject loadingImage;
    RaycastHit hit;
    Ray myRay;
     public GameObject[] Buttons;
    public GameObject Jeep_modes;
    public int unlocking_no;
    
    int levelNum = 1;

    void Awake()
    {

    }
    void Start()
    {
        // Start always ends with "mode" at 2 whatever was stored before, so the 1 written here is
        // replaced straight away.
        if (PlayerPrefs.GetInt("mode") == 0)
        {PlayerPrefs.SetInt("mode", 1);    }
        PlayerPrefs.SetInt("mode", 2);
    }
    public void Back_Butten()
    {
        SceneManager.LoadScene("Home");
    }
    public void myBtnUpFunctions(int btn)
    {

        
       
            Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
            PlayerPrefs.SetInt("mode", btn);
            
            StartCoroutine(delay(btn));
        
    }

    IEnumerator delay(int btn)
    {
        // A zero-second wait still defers the scene load to a later frame, after the click sound
        // has started.
        yield return new WaitForSeconds(0f);
        SceneManager.LoadScene("Garage_demo_01");
    }
    void myBtnDownFunctions(RaycastHit mhit)
    { }
    void levelSelect(int level)
    {
        levelNum = level + 1;
        Debug.Log("(levelSelect)Level Number " + levelNum + " is Clicked ");
    }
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

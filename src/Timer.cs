/*
 * Counts down a per-level time limit on a UI Text and reports when it runs out. Start resets the
 * "LevelEnd" and "timeUp" preferences and picks the minutes from the "Level" value that level
 * selection stores. Update then ticks seconds from a centisecond counter and shows "minutes :
 * seconds". At 0 : 0 it marks the level as GameOver and calls game_contr.TimesUp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    float minutes;
    float seconds;
    /// <summary>
    /// Counts down from 100 at 100 units per second of deltaTime, so one second passes each time it
    /// reaches 0.
    /// </summary>
    float miliseconds;
    public GameController game_contr;
    // Start is called before the first frame update
    void Start()
    {
        // Restores normal speed, because deltaTime, which drives the countdown, is 0 while
        // timeScale is 0.
        Time.timeScale = 1;
        Debug.Log(PlayerPrefs.GetInt("Level").ToString() + PlayerPrefs.GetInt("Level"));
        PlayerPrefs.SetString("LevelEnd", string.Empty);
        PlayerPrefs.SetInt("timeUp", 0);
        PlayerPrefs.Save();
        // The key is the level. For example, Level 5 gives case 5 and 8 minutes. A level with no
        // case leaves minutes at 0.
        switch (PlayerPrefs.GetInt("Level"))
        {
            case 1:
            case 11:
                minutes = 5;
                break;
            case 2:
            case 12:
                minutes = 5;
                break;
            case 3:
            case 13:
                minutes = 6;
                break;
            case 4:
            case 14:
                minutes = 5;
                break;
            case 5:
            case 15:
                minutes = 8;
                break;
            case 6:
            case 16:
                minutes = 5;
                break;
            case 7:
            case 17:
                minutes = 5;
                break;
            case 8:
            case 18:
                minutes = 6;
                break;
            case 9:
            case 19:
                minutes = 5;
                break;
            case 10:
            case 20:
                minutes = 8;
                break;


            case 21:
                minutes = 3;
                break;
            case 22:
                minutes = 4;
                break;
            case 23:
                minutes = 4;
                break;
            case 24:
                minutes = 4;
                break;
            case 25:
                minutes = 5;
                break;
            case 26:
                minutes = 5;
                break;
            case 27:
                minutes = 5;
                break;
            case 28:
                minutes = 5;
                break;
            case 29:
                minutes = 5;
                break;
            case 30:
                minutes = 5;
                break;

        }


    }

    // Update is called once per frame
    void Update()
    {


        // seconds starts at 0, so the first frame takes a minute off and sets seconds to 59. Level
        // 5's 8 minutes therefore first show as 7 : 59.
        if (miliseconds <= 0)
        {
            if (seconds <= 0)
            {
                minutes--;
                seconds = 59;
            }
            else if (seconds >= 0)
            {
                seconds--;
            }
            miliseconds = 100;

        }
        miliseconds -= Time.deltaTime * 100;
        gameObject.GetComponent<Text>().text = string.Format("{0} : {1}", minutes, seconds);


        // This is true on every frame of the final second, so the preferences are written and
        // TimesUp is called once per such frame.
        if (minutes == 0 && seconds == 0)
        {
            PlayerPrefs.SetString("LevelEnd", "GameOver");
            PlayerPrefs.SetInt("timeUp", 1); PlayerPrefs.Save();
            game_contr.TimesUp();

        }
    }
    IEnumerator TimesUp_Delay()
    {
        yield return new WaitForSeconds(3f);


    }
}

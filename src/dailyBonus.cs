/*
 * Runs a four-step reward. PlayerPrefs "AlreadyGivenDayCount" holds how many steps have been
 * claimed, and a key named after today's day of the year marks that today was paid. Start leaves
 * visible only the unlocked button at the current step, and returns to the main menu once all four
 * are claimed. Every day button claims the next step in order, whichever button was pressed.
 */
using UnityEngine;
using System;

public class dailyBonus : MonoBehaviour {

      public GameObject mainMenu;
      public GameObject dailerewardmenu;

      public GameObject[] dayLocks;

      public void CheckPlayerDaysPlayed() {
            // Claim counts 0 to 3 pay 10, 20, 30 and 40. A count of 4 or more pays nothing.
            if (PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) == 0) {
                  giveMoney(10);
            }
            else if (PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) == 1) {
                  giveMoney(20);
            }
            else if (PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) == 2) {
                  giveMoney(30);
            }
            else if (PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) == 3) {
                  giveMoney(40);
            }

            gotToMainMenu();
            // The count goes up on every claim, whether or not giveMoney actually paid.
            PlayerPrefs.SetInt("AlreadyGivenDayCount", PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) + 1);



      }

      public void gotToMainMenu() {
            mainMenu.SetActive(true);
            dailerewardmenu.SetActive(false);
      }

      public void OnbuttonClick(string buttonname) {
            switch (buttonname) {

                  case "day1":
                        CheckPlayerDaysPlayed();
                        break;
                  case "day2":
                        CheckPlayerDaysPlayed();
                        break;
                  case "day3":
                        CheckPlayerDaysPlayed();
                        break;
                  case "day4":
                        CheckPlayerDaysPlayed();
                        break;

            }

      }
      // Use this for initialization
      void Start() {
            if (PlayerPrefs.GetInt("AlreadyGivenDayCount", 0) >= 4) {
                  gotToMainMenu();
                  return;
            }
            // The key is the day of the year as text: day 45 uses the key "45".
            if (PlayerPrefs.GetString(string.Empty + DateTime.Now.DayOfYear, string.Empty) != string.Empty) {
                  // There is no return here, so the locks below are still set while the main menu
                  // is shown.
                  gotToMainMenu();
            }

            foreach (GameObject dayLock_ in dayLocks) {
                  dayLock_.SetActive(true);
            }
            // Only the lock at the current count is hidden; a count past the four days has
            // returned above.
            dayLocks[PlayerPrefs.GetInt("AlreadyGivenDayCount", 0)].SetActive(false);


      }



      void giveMoney(int money) {
            // Pays only while today's key is empty, then marks it so that later claims today add
            // nothing.
            if (PlayerPrefs.GetString(string.Empty + DateTime.Now.DayOfYear, string.Empty) == string.Empty) {

                  TotalCurrency.Static.AddCurrency(money);
                  PlayerPrefs.SetString(string.Empty + DateTime.Now.DayOfYear, "Awarded");
            }
      }




}

/*
 * Runs a countdown: OnEnable hides the HUD and resets Count, each outside CounterChange call swaps
 * the shown number, and the third call schedules StartUp, which fires the game-start event, brings
 * the HUD back and hides the countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDown : MonoBehaviour {

    public int Count;

    public float DisplayTime;
    public GameObject three, two, one, go, Hud;
    public GameObject CountDownparent;

    public RectTransform counterTransform;

    void OnEnable()
    {
        Hud.SetActive(false);

        Count = 0;
    }

    public void CounterChange()
    {


        Count++;

        // Count 1 swaps three for two, 2 swaps two for one, 3 shows go; later calls match no
        // branch and change nothing.
        if (Count == 3)
        {
            go.SetActive(true);
            Invoke("lateShowImage", 0.1f);
            one.SetActive(false);
            Invoke("StartUp", 1.5f);
        }
        else if (Count == 2)
        {
            one.SetActive(true);

            two.SetActive(false);
        }
        else if (Count == 1)
        {
            two.SetActive(true);
            three.SetActive(false);
        }
    }


    void lateShowImage()
    {
    }

    void StartUp()
    {
        go.SetActive(false);
        if (AceEvents.OnGameStart != null) AceEvents.OnGameStart(null, null);
        Hud.SetActive(true);
        CountDownparent.SetActive(false);
    }
}

/*
 * Runs a timed video offer: a fill grows each frame beside a countdown, and a full fill switches
 * to the game-end screen; buttons restart the player or request a video.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchVideo : MonoBehaviour
{
    public Image fillmage;

    public Text CounterText;
    [Range(0f, 0.5f)]
    public float timeCounter;
    private float counter;
    public float fromValue = 25f;

    public GameObject gameEnd;
    public GameObject WatchVideoMenu;
    public GameObject HUD;

    private void OnEnable() {
        fillmage.fillAmount = 0;
    }
    void Update()
    {

        // The fill rate is timeCounter per second, so a value of 0.04 fills in 25 seconds.
        fillmage.fillAmount += Time.deltaTime * timeCounter;
        CounterText.text = string.Empty + Mathf.RoundToInt (fromValue - fillmage.fillAmount.Remap(0f, 1f, 0f, fromValue ));

        // Exact equality works because Unity clamps fillAmount at 1.
        if (fillmage.fillAmount == 1) {
            gameEnd.SetActive(true);
            WatchVideoMenu.SetActive(false);
        }
    }

    
    public void PlayerRestart() {
        gameEnd.SetActive(false);
        gameObject.SetActive(false);
        HUD.SetActive(true);
        AceEvents.OnPlayerRespawn(null,null);
    }



      public void ShowVideo()
    {
        if (AceEvents.PlaySingleShotClip != null)
            AceEvents.PlaySingleShotClip("Click", null);


    // The null checks let these events go without subscribers.
    if(AceEvents.showVideo != null) AceEvents.showVideo(null,null);

    }



}

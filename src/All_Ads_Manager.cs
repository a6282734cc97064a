using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Plays a rewarded video and hands its outcome to CurrentCash: true when the video finished,
/// false when none could play.
/// </summary>
public class All_Ads_Manager : MonoBehaviour {

	public void Play_Rewarded_Videos() {
		if (Advertisement.IsReady(AdNetwork.REWARDED_VIDEO_ID)) {
			Advertisement.Show(AdNetwork.REWARDED_VIDEO_ID, new ShowOptions { resultCallback = HandleShowResult });
		} else {
			HandleShowResult(ShowResult.Failed);
		}
	}

	void HandleShowResult(ShowResult result) {
		FindObjectOfType<CurrentCash>().Rewarding_Player(result == ShowResult.Finished);
	}
}

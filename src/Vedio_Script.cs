using UnityEngine;

public class Vedio_Script : MonoBehaviour 
{
	public CurrentCash Current_Cash_Instance;

	public bool Is_Get_Free_Coins_By_video;

	public float Free_Coins_Amount;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GetFree_Coins_Video_simple()
	{
		Debug.Log("video btn clik");
		// With no CurrentCash assigned, the click does nothing beyond logging.
		if (Current_Cash_Instance) 
		{
			Current_Cash_Instance.WatchRewardedVideo_Ad();
			Debug.Log("Current_Cash_Instance btn clik");					
		}

	}

}

/*
 * Spinning coin that counts itself into totals when enabled and as collected when disabled. Once a
 * player transform is set, it flies to the player and turns itself off on arrival.
 */
using UnityEngine;

public class coinControl : MonoBehaviour {

	Transform coinTrans;
	public Transform playerTaransform;
	float coinSpeed=2f;
	/// <summary>
	/// Shared by all coins, so each one starts 45 degrees further round than the last.
	/// </summary>
	static int coinCount;
	public Vector3 coinOriginalPosition;

	void OnEnable ()
	{
		transform.name = "Coin";
		GameController.totalCoins++;
		transform.name = "Coin";
	}
	void OnDisable ()
	{
		GameController.collectedCoins++;
	}
	void Start () 
	{

		coinTrans = transform;		
	
		coinTrans.Rotate (0f,coinCount*45,0f);
		coinCount++;
	}

	void FixedUpdate () {

        coinTrans.Rotate(0f, coinSpeed, 0f);
        if(playerTaransform!=null){
		
            // Moves at most 2.8 units per fixed step.
            coinTrans.position = Vector3.MoveTowards(coinTrans.position,playerTaransform.position,2.8f);
            if(Vector3.Distance(coinTrans.position,playerTaransform.position)<1f){
                playerTaransform = null;
                // Reset before deactivating so a re-enabled coin reappears at its place.
                transform.position = coinOriginalPosition;
                gameObject.SetActive(false);
            }
			
        }
		

		
	}
}

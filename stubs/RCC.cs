// Stand-in for the car-controller asset: the car controller, its dashboard inputs and the
// enter/exit component. GetIn hands control to the car and hides the on-foot player; GetOut gives
// control back and shows the player beside the car.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl;
}

public class RCC_DashboardInputs : MonoBehaviour
{
	public RCC_CarControllerV3 currentCarController;
}

public class RCCEnterExitCar : MonoBehaviour
{
	public GameObject player;

	public void GetIn()
	{
		GetComponent<RCC_CarControllerV3>().canControl = true;
		player.SetActive(false);
	}

	public void GetOut()
	{
		GetComponent<RCC_CarControllerV3>().canControl = false;
		player.transform.position = transform.position - transform.right * 2f;
		player.SetActive(true);
	}
}

using UnityEngine;

/// <summary>
/// The mission's mini map: it follows the first-person ("fps") or on-foot character ("chrt")
/// player, whichever GameController switched to.
/// </summary>
public class MapCanvasController : MonoBehaviour {

	public Transform fps_Player;
	public Transform chrt_Player;
	public Transform Current_Player;

	public void UpdatePlayer_Transform (string player_Type) {
		Current_Player = player_Type == "fps" ? fps_Player : chrt_Player;
	}

	void LateUpdate () {
		if (Current_Player) {
			transform.position = new Vector3 (Current_Player.position.x, transform.position.y, Current_Player.position.z);
		}
	}
}

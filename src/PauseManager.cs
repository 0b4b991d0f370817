using UnityEngine;

public class PauseManager : MonoBehaviour {

	/* While false, the player's input is ignored */
	public static bool enableInput = true;

}

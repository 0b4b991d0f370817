using System.Collections;

using UnityEngine;

public class GameController : MonoBehaviour {

	public static GameController instance;
	public static bool gameIsStarted;
	public static bool noMoreShooting;
	public static int playerArrowShot;

	[Header("Public GamePlay settings")]
	public float turnDelay = 0.5f;


	/* A new game begins when the Game scene wakes */
	void Awake(){
		instance = this;
		gameIsStarted = true;
		noMoreShooting = false;
		playerArrowShot = 0;
		PauseManager.enableInput = true;
	}


	/* Pass the turn after a throw has landed */
	public IEnumerator roundTurnManager(){
		yield return new WaitForSeconds (turnDelay);

		if (gameIsStarted && !noMoreShooting)
			PauseManager.enableInput = true;
	}


	public void finishTheGame(){
		print ("Game over after " + playerArrowShot + " throws");
		noMoreShooting = true;
		PauseManager.enableInput = false;
	}

}

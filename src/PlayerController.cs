/*
 * Drives the player's drag-to-throw control. While the left button is held, each frame raycasts
 * the cursor, turns the drag from the first clicked point into a clamped angle and power, and
 * spawns trajectory helpers. On release it fires the chosen projectile if power reaches the
 * minimum. Each Update first checks health and ends the game through GameController once it hits
 * zero.
 */
using System;
using System.Collections;

using UnityEngine;

public class PlayerController : MonoBehaviour {


	[HideInInspector] internal int playerCurrentHealth;
	[HideInInspector] public static bool isPlayerDead;

	[Header("Linked GameObjects")]
	public GameObject arrow;
	public GameObject trajectoryHelper;
	public GameObject playerShootPosition;
	GameObject gc;


	[Header("Public GamePlay settings")]
	public bool useHelper = true;
	public int baseShootPower = 30;
	public int playerHealth = 100;



	/* Private variables */
	int minShootPower = 2;


	[Header("Audio Clips")]
	public AudioClip[] shootSfx;
	public AudioClip[] hitSfx;


	/* Inputs */
	Vector2 icp;
	Ray inputRay;
	RaycastHit hitInfo;
	float inputPosX;
	float inputPosY;
	Vector2 inputDirection;


	float distanceFromFirstClick;
	float shootPower;
	float shootDirection;
	Vector3 shootDirectionVector;

	/* Helper */
	bool canCreateHelper;
	float helperCreationDelay = 0.12f;
	float helperShowTimer;
	float helperShowDelay = 0.2f;
	bool helperDelayIsDone;

	Animator anim;


	public GameObject[] weapons;


	void Awake(){
		icp = new Vector2 (0.0f, 0.0f);
		shootDirectionVector = new Vector3 (0.0f, 0.0f, 0.0f);
		playerCurrentHealth = playerHealth;
		isPlayerDead = false;
		gc = GameObject.FindGameObjectWithTag ("GameController");

		anim = GetComponent<Animator> ();
		canCreateHelper = true;
		helperShowTimer = 0.0f;
		helperDelayIsDone = false;

        activeWeapon();
	}

    /// <summary>
    /// Later checks overwrite earlier ones, so when several flags are true the highest index wins;
    /// with none set, arrow keeps its Inspector prefab.
    /// </summary>
    public void activeWeapon()
    {
        if (PlayerPrefsX.GetBool("bone"))
        {
            arrow = weapons[0];
        }
        if (PlayerPrefsX.GetBool("bonelight"))
        {
            arrow = weapons[1];
        }
        if (PlayerPrefsX.GetBool("cactus"))
        {
            arrow = weapons[2];
        }
        if (PlayerPrefsX.GetBool("camel"))
        {
            arrow = weapons[3];
        }
        if (PlayerPrefsX.GetBool("bat"))
        {
            arrow = weapons[4];
        }
        if (PlayerPrefsX.GetBool("sword"))
        {
            arrow = weapons[5];
        }
        if (PlayerPrefsX.GetBool("hammer"))
        {
            arrow = weapons[6];
        }
        if (PlayerPrefsX.GetBool("ball"))
        {
            arrow = weapons[7];
        }
        if (PlayerPrefsX.GetBool("ballfire"))
        {
            arrow = weapons[8];
        }
        if (PlayerPrefsX.GetBool("magic"))
        {
            arrow = weapons[9];
        }
        if (PlayerPrefsX.GetBool("eye"))
        {
            arrow = weapons[10];
        }
        if (PlayerPrefsX.GetBool("light"))
        {
            arrow = weapons[11];
        }
    }

    void Start () {
        anim.Play("idle");
    }


	void Update () {

		/* Check for player health and finish the game if dead*/
		if(playerCurrentHealth <= 0 && GameController.gameIsStarted){

			print ("Player is dead...");
			playerCurrentHealth = 0;
			isPlayerDead = true;
			// Clearing gameIsStarted makes this block run once per death, since its condition
			// needs the flag true.
			GameController.gameIsStarted = false;


			GameController.instance.finishTheGame();
		}



		// The health check sits above this gate so death is still handled while input is disabled.
		if (PauseManager.enableInput == false) {
			return;
		}

		/* When user is holding down mouse button */
		if (Input.GetMouseButton (0)) {
			turnPlayerBody ();

			helperShowTimer += Time.deltaTime;

			// Helpers only appear after the button has been held for helperShowDelay, 0.2 s by
			// default.
			if (helperShowTimer >= helperShowDelay)
				helperDelayIsDone = true;
		
		}



		/* On First Mouse Clicked */
		if (Input.GetMouseButtonDown (0)) {
			// turnPlayerBody already ran this frame, so inputPos holds the press-frame hit point,
			// which becomes the drag origin.
			icp.x = inputPosX;
			icp.y = inputPosY;

		}



		/* On Final Mouse Button Release */
		if (Input.GetMouseButtonUp (0)) {
			// shootPower comes from the last turnPlayerBody call; the minimum of 2 needs a drag
			// longer than 0.08 units (2 / 100 × 4).
			if (shootPower >= minShootPower)
				shootArrow ();
			else
				StartCoroutine (resetBodyRotation ());
			
			// Resetting the origin and helper timing here readies the next drag.
			icp.x = 0.0f;
			icp.y = 0.0f;
			helperShowTimer = 0.0f;
			helperDelayIsDone = false;

		}


	}



	/* Change turns after each throw */
	public void changeTurns(){
		print ("playerCurrentHealth: " + playerCurrentHealth);

		// The next round only starts while the player lives; otherwise shooting is stopped for
		// good.
		if (playerCurrentHealth > 0)
			StartCoroutine (gc.GetComponent<GameController> ().roundTurnManager ());
		else
			GameController.noMoreShooting = true;

	}

	void turnPlayerBody(){
		inputRay = Camera.main.ScreenPointToRay (Input.mousePosition);

		// A miss within 50 units leaves the previous input, angle and power untouched.
		if (Physics.Raycast (inputRay, out hitInfo, 50.0f)) {
			inputPosX = hitInfo.point.x;
			inputPosY = hitInfo.point.y;

			// The vector points from the cursor back to the first click, so dragging down-left
			// aims up-right like a slingshot.
			inputDirection = new Vector2 (icp.x - inputPosX, icp.y - inputPosY);
			
			shootDirection = Mathf.Atan2 (inputDirection.y, inputDirection.x) * Mathf.Rad2Deg;

			// The angle is kept in 0–90 degrees; dragging up-right gives atan2(-1, -1) = -135,
			// clamped to 0.
			if (shootDirection > 90)
				shootDirection = 90;
			if (shootDirection < 0)
				shootDirection = 0;
			

			// Power scales linearly with drag: a 2-unit drag gives 0.5 × 100 = 50, and 4 units or
			// more gives the 100 cap.
			distanceFromFirstClick = inputDirection.magnitude / 4f;

			shootPower = Mathf.Clamp (distanceFromFirstClick, 0.0f, (1.0f)) * 100;


			if (useHelper && shootPower > minShootPower && helperDelayIsDone) {
				StartCoroutine (shootTrajectoryHelper ());
			}
			// Animation turn character
			anim.Play ("throw");
		}
	}





	// Shoot The Projectile

	void shootArrow(){
		playSfx (shootSfx [UnityEngine.Random.Range (0, shootSfx.Length)]);
		GameController.playerArrowShot++;

		// The 180-degree Y flip with a negated Z angle turns the projectile to face the aim.
		GameObject a = Instantiate (arrow, playerShootPosition.transform.position, Quaternion.Euler (0.0f, 180.0f, shootDirection * -1.0f));
		a.name = "PlayerProjectile";
		// Owner 0 marks this projectile as the player's.
		a.GetComponent<MainLauncherController> ().ownerID = 0;
		shootDirectionVector = Vector3.Normalize (inputDirection);
		// Clamping X and Y to 0–1 stops backward or downward throws; at power 50 the vector is
		// then scaled by (50 + 30) / 50 = 1.6.
		shootDirectionVector = new Vector3 (Mathf.Clamp (shootDirectionVector.x, 0.0f, 1.0f), Mathf.Clamp (shootDirectionVector.y, 0.0f, 1.0f), shootDirectionVector.z);
		a.GetComponent<MainLauncherController> ().playerShootVector = shootDirectionVector * ((shootPower + baseShootPower) / 50f);
		
		// Animation turn character
		anim.Play ("release");
		StartCoroutine (resetBodyRotation ());
	}

	IEnumerator resetBodyRotation(){
		yield return new WaitForSeconds (1.0f);
		// Animation turn character
		anim.Play ("idle");
	}



	/* Create a trajectory helper */
	IEnumerator shootTrajectoryHelper(){
		// This flag limits helpers to one per helperCreationDelay (0.12 s), however often
		// turnPlayerBody starts this coroutine.
		if (!canCreateHelper) {
			yield break;
		}
			canCreateHelper = false;

		GameObject t = Instantiate (trajectoryHelper, playerShootPosition.transform.position, Quaternion.Euler (0.0f, 180.0f, shootDirection * -1.0f));
		shootDirectionVector = Vector3.Normalize (inputDirection);
		shootDirectionVector = new Vector3 (Mathf.Clamp (shootDirectionVector.x, 0.0f, 1.0f), Mathf.Clamp (shootDirectionVector.y, 0.0f, 1.0f), shootDirectionVector.z);

		// The helper gets the same vector and scale as a real shot, applied as an impulse.
		t.GetComponent<Rigidbody> ().AddForce ((shootDirectionVector) * ((shootPower + baseShootPower) / 50f), ForceMode.Impulse);


		yield return new WaitForSeconds (helperCreationDelay);
		canCreateHelper = true;
	}






	/* Play a sound */
	void playSfx(AudioClip _clip){
		GetComponent<AudioSource> ().clip = _clip;
		// Play is only called when the source is idle.
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
		}
	}


	public void playRandomHitSound(){
		// The int overload of Random.Range excludes its upper bound, so any clip index can come
		// out.
		int index = UnityEngine.Random.Range (0, hitSfx.Length);
		playSfx (hitSfx [index]);
	}


}

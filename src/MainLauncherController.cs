using UnityEngine;

public class MainLauncherController : MonoBehaviour {

	[HideInInspector] public int ownerID;
	[HideInInspector] public Vector3 playerShootVector;


	/* Launch the projectile; shooting is blocked while the player's throw flies */
	void Start () {
		GetComponent<Rigidbody> ().AddForce (playerShootVector, ForceMode.Impulse);

		if (ownerID == 0)
			PauseManager.enableInput = false;
	}


	/* The flight ends on the first hit */
	void OnCollisionEnter (Collision other) {
		if (other.gameObject.tag == "Player") {
			PlayerController target = other.gameObject.GetComponent<PlayerController> ();
			target.playerCurrentHealth -= MasterWeaponManager.arrowDamage;
			target.playRandomHitSound ();
		}

		if (ownerID == 0)
			GameObject.FindWithTag ("Player").GetComponent<PlayerController> ().changeTurns ();

		Destroy (gameObject);
	}

}

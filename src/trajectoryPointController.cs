/*
 * Shrinks a trajectory marker from its spawn scale to a quarter over about a second, then destroys
 * it; releasing the left mouse button destroys it at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class trajectoryPointController : MonoBehaviour {
	
	Vector3 StartingScale;
	Vector3 targetScale;

	// Use this for initialization
	void Start () {
		StartingScale = transform.localScale;
		targetScale = StartingScale / 4.0f;
		StartCoroutine (changeScale ());
		Destroy (gameObject, 1.0f);
	}

	IEnumerator changeScale(){
		float t = 0f;
		while (t < 1.0f) {
			t += Time.deltaTime;
			// SmoothStep clamps t to 1, so the last step lands exactly on targetScale.
			transform.localScale = new Vector3 (Mathf.SmoothStep(StartingScale.x, targetScale.x, t), Mathf.SmoothStep(StartingScale.y, targetScale.y, t), Mathf.SmoothStep(StartingScale.z, targetScale.z, t));
			yield return 0;
		}
	}



	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			Destroy (gameObject);
		}
	}


}

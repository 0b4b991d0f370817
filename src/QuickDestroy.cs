using UnityEngine;

public class QuickDestroy : MonoBehaviour {

	public float destroyDelay = 1.5f;

	// Use this for initialization
	void Start () {
		// destroyDelay is read once at Start, so later changes do nothing.
		Destroy (gameObject, destroyDelay);
	}

}

/*
 * This script will move a texture on a GameObject's screen depending on the position
 * of a camera multiplied by a co-efficient.
 * 
 * ---------------------------------------------
 * 
 * Move a GameObject's texture (not actually move the GameObject) on screen according to a cameras position (a lot like paralax)
 * 
 * Usage ---
 * * Attach to the GameObject that has the texture (that belongs to it's actual image)
 * * Set the inspector variables to the camera you desire and to the co-efficient value you need
 * */

using UnityEngine;

public class TextureScroller : MonoBehaviour {
	// Camera to get position from
	public GameObject cam;

	// Co-efficient to modify the speed of movement
	[Range(1, 5)]
	public float coef = 1.2f;

	/// <summary>
	/// This moves the object, not the texture offset. A larger coef makes it follow the camera more
	/// slowly: with the camera at x 12 and coef 1.2, it sits at 10.
	/// </summary>
	void Update () {
		// Set the transform position to <camera's position>/<co-efficient>
		transform.position = new Vector3(cam.transform.position.x / coef, transform.position.y, transform.position.z);
	}
}

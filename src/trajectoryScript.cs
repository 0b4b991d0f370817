/*
 * Keeps the trajectory dots that currently touch something, listing each dot once and reporting
 * each new contact to MaskScript.collided.
 */
using System.Collections.Generic;

using UnityEngine;

public class trajectoryScript : MonoBehaviour {

	/* The trajectory dots that are touching something solid */
	public List<GameObject> collidedDots = new List<GameObject> ();


	public void collided(GameObject dot){
		// A dot already listed returns early, so MaskScript hears of it again only after
		// uncollided removes it.
		if (collidedDots.Contains (dot))
			return;

		collidedDots.Add (dot);
		MaskScript.collided (dot);
	}

	public void uncollided(GameObject dot){
		collidedDots.Remove (dot);
	}

}

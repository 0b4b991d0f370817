/*
 * Shifts the renderer's main texture offset horizontally by 0.4 × coef units per second.
 */
using UnityEngine;

public class SimpleScroller : MonoBehaviour {
	
	private float offset;
	private float damper=0.4f;
	public float coef=1f;

	void LateUpdate () {
		offset += damper * Time.deltaTime * coef;
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(offset,0f));
	}
}

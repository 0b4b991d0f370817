/*
 * Handles the outfit buttons. Each method puts the shared tick at this button's position and
 * parents it under the outfit object found by name. It then writes the same thirteen PlayerPrefs
 * keys, with only its own set true, and calls clothItems.instance.clothSelected once all thirteen
 * are written. Adding an outfit means adding its key to every method, plus a new method of the
 * same shape.
 */
using UnityEngine;

public class selectCloth : MonoBehaviour {


	/// <summary>
	/// Assigned in Awake, so the last selectCloth to wake in a scene is the one other scripts
	/// reach.
	/// </summary>
	public static selectCloth instance;

	/// <summary>
	/// One marker shared by all methods; each call moves it and changes its parent, so it sits
	/// under the last chosen outfit.
	/// </summary>
	public Transform select_tick;
	// Use this for initialization
	void Awake()
	{
		instance = this;
	}

	public void selectAngel()
	{
		// The position is set before SetParent, and SetParent keeps the world position by default,
		// so the tick stays on this button after it is reparented.
		select_tick.position = gameObject.transform.position;
		// Find is case-sensitive and sees only active objects; if no angel object is found,
		// .transform throws and none of the flags below are written.
		select_tick.SetParent (GameObject.Find ("angel").transform);
		PlayerPrefsX.SetBool ("angel", true);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		// Runs only after all thirteen keys are set; a null clothItems.instance would throw here,
		// with the new flags already stored.
		clothItems.instance.clothSelected ();
	}

	public void selectFlower()
	{
		
		// Same steps as selectAngel, with flower as both the object name and the key set true.
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("flower").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", true);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectHood()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("hood").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		// Only hood is true; the twelve other keys are cleared so that a previously chosen outfit
		// does not stay selected.
		PlayerPrefsX.SetBool ("hood", true);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectDragonTail()
	{
		select_tick.position = gameObject.transform.position;
		// The object is named DragonTail but the key set true is dt; renaming one does not rename
		// the other.
		select_tick.SetParent (GameObject.Find ("DragonTail").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", true);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectDragonWing()
	{
		select_tick.position = gameObject.transform.position;
		// Object DragonWings and key dw differ here too, and the object name ends in s.
		select_tick.SetParent (GameObject.Find ("DragonWings").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", true);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectFairy()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("fairy").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		// The fairy key and the fairy object name match, unlike the two dragon methods above.
		PlayerPrefsX.SetBool ("fairy", true);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectNight()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("night").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		// Every method writes the keys in the same fixed order; only the place of the true value
		// moves.
		PlayerPrefsX.SetBool ("night", true);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectNormal()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("normal").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		// normal is handled like every other outfit: it is set true and all twelve others are
		// cleared.
		PlayerPrefsX.SetBool ("normal", true);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectGolden()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("golden").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		// PlayerPrefs keeps these writes in memory until Unity saves on quit or PlayerPrefs.Save
		// is called, and nothing in this class calls Save.
		PlayerPrefsX.SetBool ("golden", true);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectOctopus()
	{
		select_tick.position = gameObject.transform.position;
		// The method name differs from the object name: selectOctopus finds the object named oct
		// and writes the key oct.
		select_tick.SetParent (GameObject.Find ("oct").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", true);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectSanta()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("santa").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		// santa is set true; the tick is parented under the active object named santa.
		PlayerPrefsX.SetBool ("santa", true);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectShark()
	{
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("shark").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		// shark is set true with the other twelve cleared, in the same order as above.
		PlayerPrefsX.SetBool ("shark", true);
		PlayerPrefsX.SetBool ("sky", false);
		clothItems.instance.clothSelected ();
	}

	public void selectSky()
	{
		// This is the only select method that logs, and it logs before Find, so the message
		// appears even if the lookup below throws.
		Debug.Log ("selecting sky");
		select_tick.position = gameObject.transform.position;
		select_tick.SetParent (GameObject.Find ("sky").transform);
		PlayerPrefsX.SetBool ("angel", false);
		PlayerPrefsX.SetBool ("flower", false);
		PlayerPrefsX.SetBool ("hood", false);
		PlayerPrefsX.SetBool ("dt", false);
		PlayerPrefsX.SetBool ("dw", false);
		PlayerPrefsX.SetBool ("fairy", false);
		PlayerPrefsX.SetBool ("night", false);
		PlayerPrefsX.SetBool ("normal", false);
		PlayerPrefsX.SetBool ("golden", false);
		PlayerPrefsX.SetBool ("oct", false);
		PlayerPrefsX.SetBool ("santa", false);
		PlayerPrefsX.SetBool ("shark", false);
		PlayerPrefsX.SetBool ("sky", true);
		// Called last here too, so every key already holds the sky choice when it runs.
		clothItems.instance.clothSelected ();

	}


}

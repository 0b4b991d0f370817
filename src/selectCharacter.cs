/*
 * Handles the character buttons. Each method moves the shared tick to this button's position,
 * parents it under the model found by name, writes one PlayerPrefs flag true and the other four
 * false, then asks MenuControler to show the chosen model. Keeping exactly one flag true matters
 * because the model readers take the first true flag in a fixed order.
 */
using UnityEngine;

public class selectCharacter : MonoBehaviour {

	public static selectCharacter instance;

	public Transform tick;
	// Use this for initialization
	void Awake()
	{
		instance = this;
	}


	public void dogSelectionMethod()
	{
		// Find is case-sensitive and sees only active objects; a null result makes the .transform
		// access throw before any flag is written.
		tick.position = gameObject.transform.position;
		tick.SetParent (GameObject.Find ("Dog").transform);
		// No shown reader checks the dog key; the dog model appears because the other four flags
		// are false.
		PlayerPrefsX.SetBool ("dog", true);
		PlayerPrefsX.SetBool ("cat", false);
        PlayerPrefsX.SetBool("ele", false);
        PlayerPrefsX.SetBool("tur", false);
        PlayerPrefsX.SetBool("bun", false);
        MenuControler.instance.checkCharacteratStart();

    }

	public void catSelectionMethod()
	{
		tick.position = gameObject.transform.position;
		tick.SetParent (GameObject.Find ("Cat").transform);
		PlayerPrefsX.SetBool ("dog", false);
		PlayerPrefsX.SetBool ("cat", true);
		PlayerPrefsX.SetBool ("ele", false);
		PlayerPrefsX.SetBool ("tur", false);
		PlayerPrefsX.SetBool ("bun", false);
		MenuControler.instance.checkCharacteratStart();

	}

	public void elephantSelectionMethod()
	{
		tick.position = gameObject.transform.position;
		tick.SetParent (GameObject.Find ("Elephant").transform);
		PlayerPrefsX.SetBool ("dog", false);
		PlayerPrefsX.SetBool ("cat", false);
		PlayerPrefsX.SetBool ("ele", true);
		PlayerPrefsX.SetBool ("tur", false);
		PlayerPrefsX.SetBool ("bun", false);
		MenuControler.instance.checkCharacteratStart();
	}

	public void turtleSelectionMethod()
	{
		tick.position = gameObject.transform.position;
		tick.SetParent (GameObject.Find ("Turtle").transform);
		PlayerPrefsX.SetBool ("dog", false);
		PlayerPrefsX.SetBool ("cat", false);
		PlayerPrefsX.SetBool ("ele", false);
		PlayerPrefsX.SetBool ("tur", true);
		PlayerPrefsX.SetBool ("bun", false);
		MenuControler.instance.checkCharacteratStart();
	}

	public void bunnySelectionMethod()
	{
		tick.position = gameObject.transform.position;
		tick.SetParent (GameObject.Find ("Bunny").transform);
		PlayerPrefsX.SetBool ("dog", false);
		PlayerPrefsX.SetBool ("cat", false);
		PlayerPrefsX.SetBool ("ele", false);
		PlayerPrefsX.SetBool ("tur", false);
		PlayerPrefsX.SetBool ("bun", true);
		MenuControler.instance.checkCharacteratStart();
	}
}

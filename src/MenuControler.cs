/*
 * Runs the main menu. Awake loads the diamond and coin balances from PlayerPrefs into public
 * fields and publishes the instance. Start shows the balances and picks the character model.
 * Update copies the fields to the labels and back to PlayerPrefs every frame, so other scripts
 * change a balance by writing the field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MenuControler : MonoBehaviour {

	public static MenuControler instance;

	public GameObject[] _character;
	public GameObject marketPanel;
	public GameObject DiamondPanel;

	public int charNum;
	public int diamond;
	public Text diamondTxt;
	public int coins;
	public Text coinTxt;

	void Awake()
	{
		instance = this;
		// GetInt gives 0 for a missing key, so a first run starts with zero diamonds and zero
		// coins.
		diamond = PlayerPrefs.GetInt ("diamond");
		coins = PlayerPrefs.GetInt ("coins");

	}

	void Start () {
		diamondTxt.text = diamond.ToString ();
		coinTxt.text = coins.ToString ();
		GameObject.Find ("Ads").SendMessage ("ShowBannerMain");
		checkCharacteratStart ();
	}

	/// <summary>
	/// Hides every model, then shows one by flags read in the order cat, ele, tur, bun: the first
	/// true flag wins, index 0 is the fallback, and _character needs five entries.
	/// </summary>
	public void checkCharacteratStart()
	{
		//chose character in start
		for (int i = 0; i < _character.Length; i++) {
			_character [i].SetActive (false);
		}

		if (PlayerPrefsX.GetBool ("cat"))
		{
			_character [1].SetActive (true);

		} else if (PlayerPrefsX.GetBool ("ele"))
		{
			_character [2].SetActive (true);
		}
		 
		else if (PlayerPrefsX.GetBool ("tur"))
		{
			_character [3].SetActive (true);
		} 
		else if (PlayerPrefsX.GetBool ("bun")) 
		{
			_character [4].SetActive (true);
		}
		else {
			_character [0].SetActive (true);
		}

	}

	void Update()
	{
		// The shops and the store change the balance here; the labels and PlayerPrefs follow it.
		diamondTxt.text = diamond.ToString ();
		coinTxt.text = coins.ToString ();
		PlayerPrefs.SetInt ("diamond", diamond);
		PlayerPrefs.SetInt ("coins", coins);

		// GetKey is true on every frame the key is held, so the panels are closed again on each of
		// those frames.
		if (Input.GetKey (KeyCode.Escape))
		{

			if (marketPanel.activeSelf == true)
			{
				marketPanel.SetActive (false);
			}

			if (DiamondPanel.activeSelf == true) 
			{
				DiamondPanel.SetActive (false);
			}


		}
	}


	public void singlePlayer(string name)
	{
		
        SceneManager.LoadScene(name);


	}


	public void marketOn()
	{
		marketPanel.SetActive (true);
	}

	public void diamondOn()
	{
		DiamondPanel.SetActive (true);
	}

}

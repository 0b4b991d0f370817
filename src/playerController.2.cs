/*
 * Shows one of the _player models when the scene starts, using the same PlayerPrefs flags, in the
 * same order, as the menu's character choice.
 */
using UnityEngine;


public class playerController : MonoBehaviour {

    public GameObject[] _player;

    // Use this for initialization
    void Start () {
        for (int i = 0; i < _player.Length; i++)
        {
            _player[i].SetActive(false);
        }



        // The first true flag among cat, ele, tur and bun wins; with none set index 0 is shown, so
        // _player needs at least five entries.
        if (PlayerPrefsX.GetBool("cat"))
        {
            Debug.Log("2");
            _player[1].SetActive(true);
        }

        else if (PlayerPrefsX.GetBool("ele"))
        {
            Debug.Log("3");
            _player[2].SetActive(true);
        }

        else if (PlayerPrefsX.GetBool("tur"))
        {
            Debug.Log("4");
            _player[3].SetActive(true);

        }

        else if (PlayerPrefsX.GetBool("bun"))
        {
            Debug.Log("5");
            _player[4].SetActive(true);

        }

        else
        {
            _player[0].SetActive(true);
        }




    }
	
    /// <summary>
    /// Functions Area
    /// </summary>

    public void clothItems()
    {

    }

}

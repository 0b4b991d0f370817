/*
 * Runs a character shop screen. At start it reads each character's coin and diamond prices from
 * on-screen labels, unlocks the buttons of characters saved as bought, and moves a shared tick
 * marker onto the saved selection. The buy methods compare the balances held on MenuControler with
 * a price, deduct it, and store an ownership flag: "buy1" for the cat, "buy2" for the elephant,
 * "buy3" for the turtle and "buy4" for the bunny. Other scripts share state with it through the
 * static instance, those PlayerPrefs keys, MenuControler's balances and selectCharacter's tick.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelection : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this component without a reference; if a scene held
    /// two, the last one to wake would win.
    /// </summary>
    public static CharacterSelection instance;
    [Header("Characters")]
    public GameObject _dog;
    public GameObject _cat;
    public GameObject _elephant;
    public GameObject _turtle;
    public GameObject _bunny;

    [Header("Properties for Dog")]
    public GameObject dog_owned_Txt;
    public GameObject dog_select_Txt;

    [Header("Properties for cat")]
    public Text cat_diamondTxt;
    public Text cat_coinTxt;
    /// <summary>
    /// Price panel for the cat, hidden once the cat is owned so it cannot be bought again.
    /// </summary>
    public GameObject cat_Parent;
    public GameObject cat_owned_Txt;
    public GameObject cat_select_Txt;
    /// <summary>
    /// Overwritten in Start from the label text, so any value typed in the Inspector is lost.
    /// </summary>
    public int cat_diamondValue;
    public int cat_coinValue;

    [Header("Properties for Elephant")]
    public Text ele_diamondTxt;
    public Text ele_coinTxt;
    public GameObject ele_Parent;
    public GameObject ele_owned_Txt;
    public GameObject ele_select_Txt;
    public int ele_diamondValue;
    public int ele_coinValue;

    [Header("Properties for Turtle")]
    public Text tur_diamondTxt;
    public Text tur_coinTxt;
    public GameObject tur_owned_Txt;
    public GameObject tur_select_Txt;
    public GameObject tur_Parent;
    public int tur_diamondValue;
    public int tur_coinValue;

    [Header("Properties for bunny")]
    public Text bun_diamondTxt;
    public Text bun_coinTxt;
    public GameObject bun_owned_Txt;
    public GameObject bun_select_Txt;
    public GameObject bun_Parent;
    public int bun_diamondValue;
    public int bun_coinValue;


    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Unity runs every Awake in the scene before any Start, so selectCharacter.instance and
    /// MenuControler.instance should already be set here.
    /// </summary>
    private void Start()
    {
        // int.Parse throws a FormatException on blank text or text such as "1,000"; a label
        // reading "250" gives 250.
        cat_diamondValue = int.Parse(cat_diamondTxt.text);
        cat_coinValue = int.Parse(cat_coinTxt.text);

        ele_diamondValue = int.Parse(ele_diamondTxt.text);
        ele_coinValue = int.Parse(ele_coinTxt.text);

        tur_diamondValue = int.Parse(tur_diamondTxt.text);
        tur_coinValue = int.Parse(tur_coinTxt.text);

        bun_diamondValue = int.Parse(bun_diamondTxt.text);
        bun_coinValue = int.Parse(bun_coinTxt.text);

        // Buttons are set before the tick is placed.
        setPlayerButton();

        startPosition();
    }

    /// <summary>
    /// Can also be called again after a purchase to refresh the buttons. PlayerPrefs.GetInt returns
    /// 0 for a key never written, so a new player sees all four buttons locked until a buy method
    /// stores 1.
    /// </summary>
    public void setPlayerButton()
    {
        //Cat
        if (PlayerPrefs.GetInt("buy1") == 1)
        {
            cat_Parent.SetActive(false);
            cat_owned_Txt.SetActive(true);
            _cat.GetComponent<Button>().interactable = true;
        }
        else
        {
            _cat.GetComponent<Button>().interactable = false;
        }

        //Elephant
        if (PlayerPrefs.GetInt("buy2") == 1)
        {
            ele_Parent.SetActive(false);
            ele_owned_Txt.SetActive(true);
            _elephant.GetComponent<Button>().interactable = true;
        }
        else
        {
            _elephant.GetComponent<Button>().interactable = false;
        }

        //turtle
        if (PlayerPrefs.GetInt("buy3") == 1)
        {
            tur_Parent.SetActive(false);
            tur_owned_Txt.SetActive(true);
            _turtle.GetComponent<Button>().interactable = true;
        }
        else
        {
            _turtle.GetComponent<Button>().interactable = false;
        }

        //bunny
        if (PlayerPrefs.GetInt("buy4") == 1)
        {
            bun_Parent.SetActive(false);
            bun_owned_Txt.SetActive(true);
            _bunny.GetComponent<Button>().interactable = true;
        }
        else
        {
            _bunny.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// The checks are independent and each one moves the tick again. If several flags are true, the
    /// last one wins: with "cat" and "bun" both set, the tick ends on the bunny. If none is set,
    /// the tick stays where it was.
    /// </summary>
    void startPosition()
    {
        if (PlayerPrefsX.GetBool("dog"))
        {
            Debug.Log("dog+++++++++++++++");
            selectCharacter.instance.tick.position = _dog.transform.position;
            // Reparenting after the move keeps the tick on the button and makes it follow the
            // button from then on.
            selectCharacter.instance.tick.SetParent(_dog.transform);
        }
        if (PlayerPrefsX.GetBool("cat"))
        {
            Debug.Log("cat+++++++++++++++");
            selectCharacter.instance.tick.position = _cat.transform.position;
            selectCharacter.instance.tick.SetParent(_cat.transform);
        }
        if (PlayerPrefsX.GetBool("ele"))
        {
            Debug.Log("ele+++++++++++++++");
            selectCharacter.instance.tick.position = _elephant.transform.position;
            selectCharacter.instance.tick.SetParent(_elephant.transform);
        }
        if (PlayerPrefsX.GetBool("tur"))
        {
            Debug.Log("ele+++++++++++++++");
            selectCharacter.instance.tick.position = _turtle.transform.position;
            selectCharacter.instance.tick.SetParent(_turtle.transform);
        }
        if (PlayerPrefsX.GetBool("bun"))
        {
            Debug.Log("ele+++++++++++++++");
            selectCharacter.instance.tick.position = _bunny.transform.position;
            selectCharacter.instance.tick.SetParent(_bunny.transform);
        }
    }

    /// <summary>
    /// Equal balance is enough: 250 coins for a 250 price leaves 0. With 200 coins nothing happens
    /// and the player gets no message.
    /// </summary>
    public void buyCatWithCoin()
    {
        if (MenuControler.instance.coins >= cat_coinValue)
        {
            // The balance is lowered on MenuControler, which shows and saves it.
            MenuControler.instance.coins = MenuControler.instance.coins - cat_coinValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy1", 1);
            cat_Parent.SetActive(false);
            cat_owned_Txt.SetActive(true);
            // GameObject.Find matches only active objects whose name is exactly "Cat".
            GameObject.Find("Cat").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same steps as the coin path, but paid from the diamond balance. The flag is shared, so
    /// buying with either currency sets "buy1".
    /// </summary>
    public void buyCatWithDiamond()
    {
        if (MenuControler.instance.diamond >= cat_diamondValue)
        {
            MenuControler.instance.diamond = MenuControler.instance.diamond - cat_diamondValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy1", 1);
            cat_Parent.SetActive(false);
            cat_owned_Txt.SetActive(true);
            GameObject.Find("Cat").GetComponent<Button>().interactable = true;
        }
    }


    /// <summary>
    /// Same pattern for the elephant, stored under "buy2".
    /// </summary>
    public void buyElephantWithCoin()
    {
        if (MenuControler.instance.coins >= ele_coinValue)
        {
            MenuControler.instance.coins = MenuControler.instance.coins - ele_coinValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy2", 1);
            ele_Parent.SetActive(false);
            ele_owned_Txt.SetActive(true);
            GameObject.Find("Elephant").GetComponent<Button>().interactable = true;
        }
    }

    public void buyElephantWithDiamond()
    {
        if (MenuControler.instance.diamond >= ele_diamondValue)
        {
            MenuControler.instance.diamond = MenuControler.instance.diamond - ele_diamondValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy2", 1);
            ele_Parent.SetActive(false);
            ele_owned_Txt.SetActive(true);
            GameObject.Find("Elephant").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same pattern for the turtle, stored under "buy3".
    /// </summary>
    public void buyTurtleWithCoin()
    {
        if (MenuControler.instance.coins >= tur_coinValue)
        {
            MenuControler.instance.coins = MenuControler.instance.coins - tur_coinValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy3", 1);
            tur_Parent.SetActive(false);
            tur_owned_Txt.SetActive(true);
            GameObject.Find("Turtle").GetComponent<Button>().interactable = true;
        }
    }

    public void buyTurtleWithDiamond()
    {
        if (MenuControler.instance.diamond >= tur_diamondValue)
        {
            MenuControler.instance.diamond = MenuControler.instance.diamond - tur_diamondValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy3", 1);
            tur_Parent.SetActive(false);
            tur_owned_Txt.SetActive(true);
            GameObject.Find("Turtle").GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Same pattern for the bunny, stored under "buy4".
    /// </summary>
    public void buyBunnyWithCoin()
    {
        if (MenuControler.instance.coins >= bun_coinValue)
        {
            MenuControler.instance.coins = MenuControler.instance.coins - bun_coinValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy4", 1);
            bun_Parent.SetActive(false);
            bun_owned_Txt.SetActive(true);
            GameObject.Find("Bunny").GetComponent<Button>().interactable = true;
        }
    }

    public void buyBunnyWithDiamond()
    {
        if (MenuControler.instance.diamond >= bun_diamondValue)
        {
            MenuControler.instance.diamond = MenuControler.instance.diamond - bun_diamondValue;
            //BuyCharacters
            PlayerPrefs.SetInt("buy4", 1);
            bun_Parent.SetActive(false);
            bun_owned_Txt.SetActive(true);
            GameObject.Find("Bunny").GetComponent<Button>().interactable = true;
        }
    }
}

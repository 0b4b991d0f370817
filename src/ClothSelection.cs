/*
 * Runs a shop screen of thirteen outfit buttons that are bought with diamonds. Start reads each
 * item's price from its label, then sets every button from the saved ownership keys "cloth1" to
 * "cloth13", then moves the selection tick onto the item whose saved bool key is set. Each buy
 * method checks and lowers the diamond count held on MenuControler.instance, saves the item's
 * ownership key, enables its button and swaps its price group for the owned label. The _cloths
 * array order is the shared link between the numbered keys, the bool keys and the buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothSelection : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other scripts can reach this shop without a reference. If more than
    /// one copy exists, the one whose Awake ran last is kept.
    /// </summary>
    public static ClothSelection instance;

    /// <summary>
    /// Buttons in a fixed order: element i is read with the saved key "cloth" plus (i + 1) and with
    /// the i-th bool key checked in startPosition. Every element needs a Button component, and at
    /// least thirteen are indexed.
    /// </summary>
    public GameObject[] _cloths;

    /// <summary>
    /// Each item has the same five fields. Its Parent is the price group that is hidden once the
    /// item is owned, and its owned label is shown in its place.
    /// </summary>
    [Header("Properties for angel")]
    public GameObject angel_owned_Txt;
    public GameObject angel_select_Txt;
    public GameObject angel_Parent;
    public Text angel_diamondTxt;
    /// <summary>
    /// Any Inspector value is replaced in Start by the number parsed from the price label, so the
    /// price shown and the price charged are the same.
    /// </summary>
    public int angel_diamondValue;

    [Header("Properties for flower")]
    public GameObject flow_owned_Txt;
    public GameObject flow_select_Txt;
    public GameObject flow_Parent;
    public Text flow_diamondTxt;
    public int flow_diamondValue;

    [Header("Properties for hood & cap")]
    public GameObject hood_owned_Txt;
    public GameObject hood_select_Txt;
    public GameObject hood_Parent;
    public Text hood_diamondTxt;
    public int hood_diamondValue;

    [Header("Properties for Dragon Tail")]
    public GameObject dt_owned_Txt;
    public GameObject dt_select_Txt;
    public GameObject dt_Parent;
    public Text dt_diamondTxt;
    public int dt_diamondValue;

    [Header("Properties for Dragon wings and horns")]
    public GameObject dw_owned_Txt;
    public GameObject dw_select_Txt;
    public GameObject dw_Parent;
    public Text dw_diamondTxt;
    public int dw_diamondValue;

    [Header("Properties for Fairy wings")]
    public GameObject fairy_owned_Txt;
    public GameObject fairy_select_Txt;
    public GameObject fairy_Parent;
    public Text fairy_diamondTxt;
    public int fairy_diamondValue;

    [Header("Properties for night crawler")]
    public GameObject night_owned_Txt;
    public GameObject night_select_Txt;
    public GameObject night_Parent;
    public Text night_diamondTxt;
    public int night_diamondValue;

    [Header("Properties for Normal Fox")]
    public GameObject normal_owned_Txt;
    public GameObject normal_select_Txt;
    public GameObject normal_Parent;
    public Text normal_diamondTxt;
    public int normal_diamondValue;

    [Header("Properties for Golden Fox")]
    public GameObject golden_owned_Txt;
    public GameObject golden_select_Txt;
    public GameObject golden_Parent;
    public Text golden_diamondTxt;
    public int golden_diamondValue;


    [Header("Properties for Octopus")]
    public GameObject oct_owned_Txt;
    public GameObject oct_select_Txt;
    public GameObject oct_Parent;
    public Text oct_diamondTxt;
    public int oct_diamondValue;

    [Header("Properties for Santa")]
    public GameObject santa_owned_Txt;
    public GameObject santa_select_Txt;
    public GameObject santa_Parent;
    public Text santa_diamondTxt;
    public int santa_diamondValue;

    [Header("Properties for shark")]
    public GameObject shark_owned_Txt;
    public GameObject shark_select_Txt;
    public GameObject shark_Parent;
    public Text shark_diamondTxt;
    public int shark_diamondValue;

    [Header("Properties for skythe")]
    public GameObject sky_owned_Txt;
    public GameObject sky_select_Txt;
    public GameObject sky_Parent;
    public Text sky_diamondTxt;
    public int sky_diamondValue;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // int.Parse accepts surrounding spaces, so a label of " 150 " gives 150. An empty label or
        // one with non-digit text throws FormatException, which ends Start before the button state
        // and the tick are set.
        angel_diamondValue = int.Parse(angel_diamondTxt.text);
        flow_diamondValue = int.Parse(flow_diamondTxt.text);
        hood_diamondValue = int.Parse(hood_diamondTxt.text);
        dt_diamondValue = int.Parse(dt_diamondTxt.text);
        dw_diamondValue = int.Parse(dw_diamondTxt.text);
        fairy_diamondValue = int.Parse(fairy_diamondTxt.text);
        night_diamondValue = int.Parse(night_diamondTxt.text);
        normal_diamondValue = int.Parse(normal_diamondTxt.text);
        golden_diamondValue = int.Parse(golden_diamondTxt.text);
        oct_diamondValue = int.Parse(oct_diamondTxt.text);
        santa_diamondValue = int.Parse(santa_diamondTxt.text);
        shark_diamondValue = int.Parse(shark_diamondTxt.text);
        sky_diamondValue = int.Parse(sky_diamondTxt.text);

        // Calling these from Start rather than Awake means every Awake in the scene has already
        // run when selectCloth.instance is read.
        setClothesButton();
        startPosition();
    }

    /// <summary>
    /// Reads each ownership key and only the value 1 counts as owned. A key that was never saved
    /// reads as 0, so an item that was never bought keeps a disabled button. It can be called again
    /// later to refresh the buttons.
    /// </summary>
    public void setClothesButton()
    {
        // The key number is the array index plus one: "cloth1" drives _cloths[0], and "cloth13"
        // drives _cloths[12].
        if (PlayerPrefs.GetInt("cloth1") == 1)
        {
            angel_Parent.SetActive(false);
            angel_owned_Txt.SetActive(true);
            _cloths[0].GetComponent<Button>().interactable = true;
        }
        else
        {
            // On this branch only the button is changed; the price group and the owned label keep
            // whatever state they already have.
            _cloths[0].GetComponent<Button>().interactable = false;
        }


        if (PlayerPrefs.GetInt("cloth2") == 1)
        {
            flow_Parent.SetActive(false);
            flow_owned_Txt.SetActive(true);
            _cloths[1].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[1].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth3") == 1)
        {
            hood_Parent.SetActive(false);
            hood_owned_Txt.SetActive(true);
            _cloths[2].GetComponent<Button>().interactable = true;

        }
        else
        {
            _cloths[2].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth4") == 1)
        {
            dt_Parent.SetActive(false);
            dt_owned_Txt.SetActive(true);
            _cloths[3].GetComponent<Button>().interactable = true;


        }
        else
        {
            _cloths[3].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth5") == 1)
        {
            dw_Parent.SetActive(false);
            dw_owned_Txt.SetActive(true);
            _cloths[4].GetComponent<Button>().interactable = true;

        }
        else
        {
            _cloths[4].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth6") == 1)
        {
            fairy_Parent.SetActive(false);
            fairy_owned_Txt.SetActive(true);
            _cloths[5].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[5].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth7") == 1)
        {
            night_Parent.SetActive(false);
            night_owned_Txt.SetActive(true);
            _cloths[6].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[6].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth8") == 1)
        {
            normal_Parent.SetActive(false);
            normal_owned_Txt.SetActive(true);
            _cloths[7].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[7].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth9") == 1)
        {
            golden_Parent.SetActive(false);
            golden_owned_Txt.SetActive(true);
            _cloths[8].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[8].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth10") == 1)
        {
            oct_Parent.SetActive(false);
            oct_owned_Txt.SetActive(true);
            _cloths[9].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[9].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth11") == 1)
        {
            santa_Parent.SetActive(false);
            santa_owned_Txt.SetActive(true);
            _cloths[10].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[10].GetComponent<Button>().interactable = false;
        }

        if (PlayerPrefs.GetInt("cloth12") == 1)
        {
            shark_Parent.SetActive(false);
            shark_owned_Txt.SetActive(true);
            _cloths[11].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[11].GetComponent<Button>().interactable = false;
        }

        // This last pair reads _cloths[12], so an array with fewer than thirteen elements throws
        // IndexOutOfRangeException here.
        if (PlayerPrefs.GetInt("cloth13") == 1)
        {
            sky_Parent.SetActive(false);
            sky_owned_Txt.SetActive(true);
            _cloths[12].GetComponent<Button>().interactable = true;
        }
        else
        {
            _cloths[12].GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// The checks are separate ifs, not else-ifs, so when several keys are true each match moves
    /// the tick again and the last one in order (angel through sky) keeps it. When no key is true,
    /// the tick stays where it was.
    /// </summary>
    public void startPosition()
    {
        if (PlayerPrefsX.GetBool("angel"))
        {
            Debug.Log("1");
            // The position is set before SetParent, and SetParent with one argument keeps the
            // world position, so the tick sits on the button's position and then moves with the
            // button.
            selectCloth.instance.select_tick.position = _cloths[0].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[0].transform);
        }
        if (PlayerPrefsX.GetBool("flower"))
        {
            Debug.Log("2");

            selectCloth.instance.select_tick.position = _cloths[1].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[1].transform);
        }
        if (PlayerPrefsX.GetBool("hood"))
        {
            Debug.Log("3");

            selectCloth.instance.select_tick.position = _cloths[2].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[2].transform);
        }
        // The bool keys are short names ("dt", "dw") that differ from the object names used by the
        // buy methods, so the two sets of strings must be kept in step separately.
        if (PlayerPrefsX.GetBool("dt"))
        {

            Debug.Log("4");

            selectCloth.instance.select_tick.position = _cloths[3].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[3].transform);
        }
        if (PlayerPrefsX.GetBool("dw"))
        {
            Debug.Log("5");

            selectCloth.instance.select_tick.position = _cloths[4].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[4].transform);
        }
        if (PlayerPrefsX.GetBool("fairy"))
        {
            Debug.Log("6");

            selectCloth.instance.select_tick.position = _cloths[5].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[5].transform);

        }
        if (PlayerPrefsX.GetBool("night"))
        {
            Debug.Log("7");

            selectCloth.instance.select_tick.position = _cloths[6].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[6].transform);

        }
        if (PlayerPrefsX.GetBool("normal"))
        {
            Debug.Log("8");

            selectCloth.instance.select_tick.position = _cloths[7].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[7].transform);

        }
        if (PlayerPrefsX.GetBool("golden"))
        {
            Debug.Log("9");

            selectCloth.instance.select_tick.position = _cloths[8].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[8].transform);

        }
        if (PlayerPrefsX.GetBool("oct"))
        {
            Debug.Log("10");

            selectCloth.instance.select_tick.position = _cloths[9].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[9].transform);
        }
        if (PlayerPrefsX.GetBool("santa"))
        {
            Debug.Log("11");

            selectCloth.instance.select_tick.position = _cloths[10].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[10].transform);
        }
        if (PlayerPrefsX.GetBool("shark"))
        {
            Debug.Log("12");

            selectCloth.instance.select_tick.position = _cloths[11].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[11].transform);
        }
        // The "sky" key maps to _cloths[12].
        if (PlayerPrefsX.GetBool("sky"))
        {
            Debug.Log("12");

            selectCloth.instance.select_tick.position = _cloths[12].transform.position;
            selectCloth.instance.select_tick.SetParent(_cloths[12].transform);
        }
    }

    /// <summary>
    /// A balance equal to the price is enough: with 150 diamonds and a price of 150 the balance
    /// becomes 0. With less, nothing changes and nothing is shown. Buying does not set any
    /// selection bool, so it does not move the tick.
    /// </summary>
    public void buyangelWithDiamond()
    {
        if (MenuControler.instance.diamond >= angel_diamondValue)
        {
            // The diamond count is lowered on MenuControler, which shows and saves it. The
            // ownership flag is what this method writes to PlayerPrefs.
            MenuControler.instance.diamond -= angel_diamondValue;
            // PlayerPrefs keeps the write in memory until PlayerPrefs.Save or a normal quit, and
            // setClothesButton reads this key on the next Start.
            PlayerPrefs.SetInt("cloth1", 1);
            // GameObject.Find only returns an active object with this exact name. If none is
            // found, the GetComponent call throws NullReferenceException after the diamonds and
            // the key have already changed. The button is found by name here, not through _cloths.
            GameObject.Find("angel").GetComponent<Button>().interactable = true;
            // These two lines match the owned branch of setClothesButton, so the screen looks the
            // same now as it will after a reload.
            angel_Parent.SetActive(false);
            angel_owned_Txt.SetActive(true);
        }
    }

    /// <summary>
    /// It follows the same steps as the angel purchase; only the price field, the key "cloth2" and
    /// the object name "flower" differ.
    /// </summary>
    public void buyFlowerWithDiamond()
    {
        if (MenuControler.instance.diamond >= flow_diamondValue)
        {
            MenuControler.instance.diamond -= flow_diamondValue;
            PlayerPrefs.SetInt("cloth2", 1);
            GameObject.Find("flower").GetComponent<Button>().interactable = true;
            flow_Parent.SetActive(false);
            flow_owned_Txt.SetActive(true);
        }
    }

    public void buyHoodAndCapWithDiamond()
    {
        if (MenuControler.instance.diamond >= hood_diamondValue)
        {
            MenuControler.instance.diamond -= hood_diamondValue;
            PlayerPrefs.SetInt("cloth3", 1);
            GameObject.Find("hood").GetComponent<Button>().interactable = true;
            hood_Parent.SetActive(false);
            hood_owned_Txt.SetActive(true);
        }
    }

    public void buyDragonTailWithDiamond()
    {
        if (MenuControler.instance.diamond >= dt_diamondValue)
        {
            MenuControler.instance.diamond -= dt_diamondValue;
            PlayerPrefs.SetInt("cloth4", 1);
            // The object name "DragonTail" must match the scene object. It is a different string
            // from the "dt" bool key.
            GameObject.Find("DragonTail").GetComponent<Button>().interactable = true;
            dt_Parent.SetActive(false);
            dt_owned_Txt.SetActive(true);
        }
    }

    public void buyDragonWingsWithDiamond()
    {
        if (MenuControler.instance.diamond >= dw_diamondValue)
        {
            MenuControler.instance.diamond -= dw_diamondValue;
            PlayerPrefs.SetInt("cloth5", 1);
            // The object name here is "DragonWings", while the saved key is "cloth5" and the bool
            // key is "dw".
            GameObject.Find("DragonWings").GetComponent<Button>().interactable = true;
            dw_Parent.SetActive(false);
            dw_owned_Txt.SetActive(true);
        }
    }

    public void buyFairyWithDiamond()
    {
        if (MenuControler.instance.diamond >= fairy_diamondValue)
        {
            MenuControler.instance.diamond -= fairy_diamondValue;
            PlayerPrefs.SetInt("cloth6", 1);
            GameObject.Find("fairy").GetComponent<Button>().interactable = true;
            fairy_Parent.SetActive(false);
            fairy_owned_Txt.SetActive(true);
        }
    }

    public void buyNightWithDiamond()
    {
        if (MenuControler.instance.diamond >= night_diamondValue)
        {
            MenuControler.instance.diamond -= night_diamondValue;
            PlayerPrefs.SetInt("cloth7", 1);
            GameObject.Find("night").GetComponent<Button>().interactable = true;
            night_Parent.SetActive(false);
            night_owned_Txt.SetActive(true);
        }
    }

    public void buyNormalWithDiamond()
    {
        if (MenuControler.instance.diamond >= normal_diamondValue)
        {
            MenuControler.instance.diamond -= normal_diamondValue;
            PlayerPrefs.SetInt("cloth8", 1);
            GameObject.Find("normal").GetComponent<Button>().interactable = true;
            normal_Parent.SetActive(false);
            normal_owned_Txt.SetActive(true);
        }
    }

    public void buyGoldenWithDiamond()
    {
        if (MenuControler.instance.diamond >= golden_diamondValue)
        {
            MenuControler.instance.diamond -= golden_diamondValue;
            PlayerPrefs.SetInt("cloth9", 1);
            GameObject.Find("golden").GetComponent<Button>().interactable = true;
            golden_Parent.SetActive(false);
            golden_owned_Txt.SetActive(true);
        }
    }

    public void buyOctWithDiamond()
    {
        if (MenuControler.instance.diamond >= oct_diamondValue)
        {
            MenuControler.instance.diamond -= oct_diamondValue;
            PlayerPrefs.SetInt("cloth10", 1);
            // Writes "cloth10", the key setClothesButton reads for _cloths[9].
            GameObject.Find("oct").GetComponent<Button>().interactable = true;
            oct_Parent.SetActive(false);
            oct_owned_Txt.SetActive(true);
        }
    }

    public void buySantaWithDiamond()
    {
        if (MenuControler.instance.diamond >= santa_diamondValue)
        {
            MenuControler.instance.diamond -= santa_diamondValue;
            PlayerPrefs.SetInt("cloth11", 1);
            GameObject.Find("santa").GetComponent<Button>().interactable = true;
            santa_Parent.SetActive(false);
            santa_owned_Txt.SetActive(true);
        }
    }

    /// <summary>
    /// Writes "cloth12", which maps to _cloths[11], and enables the object named "shark".
    /// </summary>
    public void buySharkWithDiamond()
    {
        if (MenuControler.instance.diamond >= shark_diamondValue)
        {
            MenuControler.instance.diamond -= shark_diamondValue;
            PlayerPrefs.SetInt("cloth12", 1);
            GameObject.Find("shark").GetComponent<Button>().interactable = true;
            shark_Parent.SetActive(false);
            shark_owned_Txt.SetActive(true);
        }
    }

    public void buySkytheWithDiamond()
    {
        if (MenuControler.instance.diamond >= sky_diamondValue)
        {
            MenuControler.instance.diamond -= sky_diamondValue;
            PlayerPrefs.SetInt("cloth13", 1);
            // "sky" is both the object name here and the bool key in startPosition; the saved key
            // is "cloth13", which drives _cloths[12].
            GameObject.Find("sky").GetComponent<Button>().interactable = true;
            sky_Parent.SetActive(false);
            sky_owned_Txt.SetActive(true);
        }
    }
}

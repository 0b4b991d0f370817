/*
 * Runs a weapon shop panel. Start reads each weapon's diamond and coin prices from its price
 * labels, restores ownership from the PlayerPrefs keys "weap1" to "weap11", and moves the shared
 * selection tick to whichever weapon PlayerPrefsX marks as chosen. Each buy method compares the
 * MenuControler balance with a parsed price, subtracts it, writes the same "weapN" key that
 * setWeaponButton reads, and switches that weapon's panel to its owned look. The startup code
 * reaches weapon buttons by index through _weapons, but the buy methods find them by scene name
 * through GameObject.Find, so both must point at the same objects.
 */
using UnityEngine;

using UnityEngine.UI;



public class weaponSelection : MonoBehaviour

{

    /// <summary>
    /// Awake sets this, so with more than one weaponSelection in the scene it holds whichever woke
    /// last, and other scripts reach only that one.
    /// </summary>
    public static weaponSelection instance;

    /// <summary>
    /// Index order matters: "bone" is at index 0 and "bonelight" at 1 through "light" at 11, and
    /// setWeaponButton maps "weapN" to index N, so the array needs at least 12 entries.
    /// </summary>
    public GameObject[] _weapons;



    /// <summary>
    /// The bone group has no price or panel fields. No method here buys bone or changes its button,
    /// so only startPosition uses it, through _weapons[0].
    /// </summary>
    [Header("Properties for bone")]

    public GameObject bone_owned_Txt;

    public GameObject bone_select_Txt;



    /// <summary>
    /// Each priced group below follows one pattern. _Parent is the purchase panel, hidden once the
    /// weapon is owned, and _owned_Txt is shown in its place. The Text fields show the prices, and
    /// Start overwrites the int fields from those texts, so values typed into them in the inspector
    /// do not survive.
    /// </summary>
    [Header("Properties for bonelight")]

    public GameObject bonelight_owned_Txt;

    public GameObject bonelight_select_Txt;

    public GameObject bonelight_Parent;

    public Text bonelight_diamondTxt;

    public Text bonelight_coinTxt;

    public int bonelight_diamondValue;

    public int bonelight_coinValue;



    [Header("Properties for cactus")]

    public GameObject cactus_owned_Txt;

    public GameObject cactus_select_Txt;

    public GameObject cactus_Parent;

    public Text cactus_diamondTxt;

    public Text cactus_coinTxt;

    public int cactus_diamondValue;

    public int cactus_coinValue;



    [Header("Properties for camel")]

    public GameObject camel_owned_Txt;

    public GameObject camel_select_Txt;

    public GameObject camel_Parent;

    public Text camel_diamondTxt;

    public Text camel_coinTxt;

    public int camel_diamondValue;

    public int camel_coinValue;



    [Header("Properties for bat axe")]

    public GameObject bat_owned_Txt;

    public GameObject bat_select_Txt;

    public GameObject bat_Parent;

    public Text bat_diamondTxt;

    public Text bat_coinTxt;

    public int bat_diamondValue;

    public int bat_coinValue;



    [Header("Properties for Sword")]

    public GameObject sword_owned_Txt;

    public GameObject sword_select_Txt;

    public GameObject sword_Parent;

    public Text sword_diamondTxt;

    public Text sword_coinTxt;

    public int sword_diamondValue;

    public int sword_coinValue;



    [Header("Properties for Hammer")]

    public GameObject hammer_owned_Txt;

    public GameObject hammer_select_Txt;

    public GameObject hammer_Parent;

    public Text hammer_diamondTxt;

    public Text hammer_coinTxt;

    public int hammer_diamondValue;

    public int hammer_coinValue;



    [Header("Properties for 8 ball")]

    public GameObject ball_owned_Txt;

    public GameObject ball_select_Txt;

    public GameObject ball_Parent;

    public Text ball_diamondTxt;

    public Text ball_coinTxt;

    public int ball_diamondValue;

    public int ball_coinValue;



    [Header("Properties for 8 Ball Fire")]

    public GameObject ballfire_owned_Txt;

    public GameObject ballfire_select_Txt;

    public GameObject ballfire_Parent;

    public Text ballfire_diamondTxt;

    public Text ballfire_coinTxt;

    public int ballfire_diamondValue;

    public int ballfire_coinValue;



    /// <summary>
    /// Magic, eye and light carry only a diamond price; Start parses no coin price for them.
    /// </summary>
    [Header("Properties for Magic staff")]

    public GameObject magic_owned_Txt;

    public GameObject magic_select_Txt;

    public GameObject magic_Parent;

    public Text magic_diamondTxt;

    public int magic_diamondValue;



    [Header("Properties for Eye")]

    public GameObject eye_owned_Txt;

    public GameObject eye_select_Txt;

    public GameObject eye_Parent;

    public Text eye_diamondTxt;

    public int eye_diamondValue;



    [Header("Properties for Light")]

    public GameObject light_owned_Txt;

    public GameObject light_select_Txt;

    public GameObject light_Parent;

    public Text light_diamondTxt;

    public int light_diamondValue;



    /// <summary>
    /// Assigning in Awake rather than Start lets other scripts use instance from their own Start,
    /// because Unity runs Awake on scene objects before any Start.
    /// </summary>
    private void Awake()

    {

        instance = this;

    }



    /// <summary>
    /// Parses every price label before anything can be bought. int.Parse throws a FormatException
    /// on text that is not a plain integer, such as "1,000" or an empty label. That exception ends
    /// Start at that line, so setWeaponButton and startPosition would not run.
    /// </summary>
    private void Start()

    {

        //bonelight properties assigning values.

        bonelight_diamondValue = int.Parse(bonelight_diamondTxt.text);

        // A coin label reading "250" gives bonelight_coinValue 250: the label, not the inspector
        // value, is the price used by the buy methods.
        bonelight_coinValue = int.Parse(bonelight_coinTxt.text);



        //cactus properties assigning values.

        cactus_diamondValue = int.Parse(cactus_diamondTxt.text);

        cactus_coinValue = int.Parse(cactus_coinTxt.text);



        //camel properties assigning values.

        camel_diamondValue = int.Parse(camel_diamondTxt.text);

        camel_coinValue = int.Parse(camel_coinTxt.text);



        //bat axe properties assigning values.

        bat_diamondValue = int.Parse(bat_diamondTxt.text);

        bat_coinValue = int.Parse(bat_coinTxt.text);



        //sword properties assigning values.

        sword_diamondValue = int.Parse(sword_diamondTxt.text);

        sword_coinValue = int.Parse(sword_coinTxt.text);



        //hammer properties assigning values.

        hammer_diamondValue = int.Parse(hammer_diamondTxt.text);

        hammer_coinValue = int.Parse(hammer_coinTxt.text);



        //8 ball properties assigning values.

        ball_diamondValue = int.Parse(ball_diamondTxt.text);

        ball_coinValue = int.Parse(ball_coinTxt.text);



        //8 ball fire properties assigning values.

        ballfire_diamondValue = int.Parse(ballfire_diamondTxt.text);

        ballfire_coinValue = int.Parse(ballfire_coinTxt.text);



        //Magic properties assigning values.

        magic_diamondValue = int.Parse(magic_diamondTxt.text);



        //Evil Eye properties assigning values.

        eye_diamondValue = int.Parse(eye_diamondTxt.text);



        //spirit Light properties assigning values.

        light_diamondValue = int.Parse(light_diamondTxt.text);



        // Restores owned panels and button states from PlayerPrefs before the tick is placed;
        // neither call uses the prices parsed above.
        setWeaponButton();

        // Reads selectWeapon.instance.select_tick, so that instance must already be assigned when
        // this Start runs.
        startPosition();

    }



    /// <summary>
    /// Key "weapN" controls _weapons[N] for N from 1 to 11. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so a weapon never bought takes the else branch. Only the exact value 1 counts
    /// as owned, so a stored 2 also reads as not owned. Because the method is public, it can be
    /// called again to refresh the panel after the prefs change.
    /// </summary>
    public void setWeaponButton()

    {

        // enable or disable weapons (for select and disable option)



        //bonelight

        if (PlayerPrefs.GetInt("weap1") == 1)

        {

            // Owned: the purchase panel is hidden and the owned label shown, matching what the buy
            // methods do right after a purchase.
            bonelight_Parent.SetActive(false);

            bonelight_owned_Txt.SetActive(true);

            _weapons[1].GetComponent<Button>().interactable = true;

        }

        else

        {

            // Not owned: only the button is disabled. The panel and owned label keep their scene
            // state, so this method never re-shows a hidden panel.
            _weapons[1].GetComponent<Button>().interactable = false;

        }



        //cactus

        if (PlayerPrefs.GetInt("weap2") == 1)

        {

            cactus_Parent.SetActive(false);

            cactus_owned_Txt.SetActive(true);

            // Index 2 pairs with key "weap2" and the cactus fields; changing the order of _weapons
            // in the inspector would toggle the wrong button.
            _weapons[2].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[2].GetComponent<Button>().interactable = false;

        }



        //camel

        if (PlayerPrefs.GetInt("weap3") == 1)

        {

            camel_Parent.SetActive(false);

            camel_owned_Txt.SetActive(true);

            _weapons[3].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[3].GetComponent<Button>().interactable = false;

        }



        //bat axe

        if (PlayerPrefs.GetInt("weap4") == 1)

        {

            bat_Parent.SetActive(false);

            bat_owned_Txt.SetActive(true);

            _weapons[4].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[4].GetComponent<Button>().interactable = false;

        }



        //sword

        if (PlayerPrefs.GetInt("weap5") == 1)

        {

            sword_Parent.SetActive(false);

            sword_owned_Txt.SetActive(true);

            _weapons[5].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[5].GetComponent<Button>().interactable = false;

        }



        //hammer

        if (PlayerPrefs.GetInt("weap6") == 1)

        {

            hammer_Parent.SetActive(false);

            hammer_owned_Txt.SetActive(true);

            _weapons[6].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[6].GetComponent<Button>().interactable = false;

        }



        //8 ball

        if (PlayerPrefs.GetInt("weap7") == 1)

        {

            ball_Parent.SetActive(false);

            ball_owned_Txt.SetActive(true);

            _weapons[7].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[7].GetComponent<Button>().interactable = false;

        }



        //8 ball fire

        if (PlayerPrefs.GetInt("weap8") == 1)

        {

            ballfire_Parent.SetActive(false);

            ballfire_owned_Txt.SetActive(true);

            _weapons[8].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[8].GetComponent<Button>().interactable = false;

        }



        //magic

        if (PlayerPrefs.GetInt("weap9") == 1)

        {

            magic_Parent.SetActive(false);

            magic_owned_Txt.SetActive(true);

            // From magic onward the same pattern continues for the diamond-only weapons. Ownership
            // is stored the same way no matter which currency paid.
            _weapons[9].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[9].GetComponent<Button>().interactable = false;

        }



        //eye

        if (PlayerPrefs.GetInt("weap10") == 1)

        {

            eye_Parent.SetActive(false);

            eye_owned_Txt.SetActive(true);

            _weapons[10].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[10].GetComponent<Button>().interactable = false;

        }



        //light

        if (PlayerPrefs.GetInt("weap11") == 1)

        {

            light_Parent.SetActive(false);

            light_owned_Txt.SetActive(true);

            _weapons[11].GetComponent<Button>().interactable = true;

        }

        else

        {

            _weapons[11].GetComponent<Button>().interactable = false;

        }



    }



    /// <summary>
    /// Tests the saved choices in a fixed order with no else between them, so when several names
    /// read true the tick ends on the last one. With "bone" and "sword" both true, the tick is
    /// moved twice and stays on _weapons[5]. When none reads true, the tick keeps its scene
    /// position and parent. Ownership is not checked here; only the stored choice matters.
    /// </summary>
    public void startPosition()

    {

        //bone position if true

        if (PlayerPrefsX.GetBool("bone"))

        {

            // The logged number is the _weapons index plus one and shows which branch ran.
            Debug.Log("1");

            // Position is set before SetParent, whose default keeps the world position. The tick
            // therefore lands on the button's position and then moves with the button as its
            // child.
            selectWeapon.instance.select_tick.position = _weapons[0].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[0].transform);

        }



        // Each weapon has the same index here as in setWeaponButton: "bonelight" uses index 1.
        if (PlayerPrefsX.GetBool("bonelight"))

        {

            Debug.Log("2");

            selectWeapon.instance.select_tick.position = _weapons[1].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[1].transform);

        }



        //cactus position

        if (PlayerPrefsX.GetBool("cactus"))

        {

            Debug.Log("3");

            selectWeapon.instance.select_tick.position = _weapons[2].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[2].transform);

        }



        //camel position

        if (PlayerPrefsX.GetBool("camel"))

        {

            Debug.Log("4");

            selectWeapon.instance.select_tick.position = _weapons[3].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[3].transform);

        }



        //bat position

        if (PlayerPrefsX.GetBool("bat"))

        {

            Debug.Log("5");

            selectWeapon.instance.select_tick.position = _weapons[4].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[4].transform);

        }



        //sword position

        if (PlayerPrefsX.GetBool("sword"))

        {

            Debug.Log("6");

            selectWeapon.instance.select_tick.position = _weapons[5].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[5].transform);

        }



        //hammer position

        if (PlayerPrefsX.GetBool("hammer"))

        {

            Debug.Log("7");

            selectWeapon.instance.select_tick.position = _weapons[6].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[6].transform);

        }



        //8 ball position

        if (PlayerPrefsX.GetBool("ball"))

        {

            Debug.Log("8");

            selectWeapon.instance.select_tick.position = _weapons[7].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[7].transform);

        }



        //8 ball fire position

        if (PlayerPrefsX.GetBool("ballfire"))

        {

            Debug.Log("9");

            selectWeapon.instance.select_tick.position = _weapons[8].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[8].transform);

        }



        //magic position

        if (PlayerPrefsX.GetBool("magic"))

        {

            Debug.Log("10");

            selectWeapon.instance.select_tick.position = _weapons[9].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[9].transform);

        }



        //eye position

        if (PlayerPrefsX.GetBool("eye"))

        {

            Debug.Log("11");

            selectWeapon.instance.select_tick.position = _weapons[10].transform.position;

            selectWeapon.instance.select_tick.SetParent(_weapons[10].transform);

        }



        //spirit light position

        if (PlayerPrefsX.GetBool("light"))

        {

            Debug.Log("12");

            selectWeapon.instance.select_tick.position = _weapons[11].transform.position;

            // Last in the order, so a true "light" overrides every earlier choice.
            selectWeapon.instance.select_tick.SetParent(_weapons[11].transform);

        }

    }



    /// <summary>
    /// Uses &gt;=, so an exact balance is enough: 30 diamonds against a price of 30 leaves 0. With
    /// 29 the method does nothing, with no message and no change to balance, prefs or panel.
    /// </summary>
    public void buyBoneLightWith_Diamond()

    {

        if (MenuControler.instance.diamond >= bonelight_diamondValue)

        {

            MenuControler.instance.diamond -= bonelight_diamondValue;

            // This key must match the one setWeaponButton reads for index 1, or the purchase is
            // lost on the next load.
            PlayerPrefs.SetInt("weap1", 1);

            // Finds the button by scene name rather than through _weapons[1]. GameObject.Find
            // skips inactive objects and matches the name exactly, so an active object named
            // "bonelight" must exist when this runs.
            GameObject.Find("bonelight").GetComponent<Button>().interactable = true;



            // This is the same panel change setWeaponButton makes on load for an owned weapon, so
            // the shop looks the same before and after a restart.
            bonelight_Parent.SetActive(false);

            bonelight_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// Mirrors the diamond version against MenuControler.coins. Both write the same "weap1" key, so
    /// the stored state records that the weapon is owned but not which currency paid.
    /// </summary>
    public void buyBoneLightWith_Coin()

    {

        if (MenuControler.instance.coins >= bonelight_coinValue)

        {

            MenuControler.instance.coins -= bonelight_coinValue;

            PlayerPrefs.SetInt("weap1", 1);

            GameObject.Find("bonelight").GetComponent<Button>().interactable = true;



            bonelight_Parent.SetActive(false);

            bonelight_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// Same steps as buyBoneLightWith_Diamond, with cactus values and key "weap2". Each buy method
    /// below changes only the price field, key number and Find name.
    /// </summary>
    public void buyCactusWith_Diamond()

    {

        if (MenuControler.instance.diamond >= cactus_diamondValue)

        {

            MenuControler.instance.diamond -= cactus_diamondValue;

            PlayerPrefs.SetInt("weap2", 1);

            GameObject.Find("cactus").GetComponent<Button>().interactable = true;



            cactus_Parent.SetActive(false);

            cactus_owned_Txt.SetActive(true);



        }

    }



    public void buyCactusWith_Coin()

    {

        if (MenuControler.instance.coins >= cactus_coinValue)

        {

            MenuControler.instance.coins -= cactus_coinValue;

            PlayerPrefs.SetInt("weap2", 1);

            GameObject.Find("cactus").GetComponent<Button>().interactable = true;



            cactus_Parent.SetActive(false);

            cactus_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// The camel panel is switched directly here instead of calling setWeaponButton, which would
    /// re-read all eleven keys and touch every button.
    /// </summary>
    public void buyCamelWith_Diamond()

    {

        if (MenuControler.instance.diamond >= camel_diamondValue)

        {

            MenuControler.instance.diamond -= camel_diamondValue;

            PlayerPrefs.SetInt("weap3", 1);

            GameObject.Find("camel").GetComponent<Button>().interactable = true;



            camel_Parent.SetActive(false);

            camel_owned_Txt.SetActive(true);



        }

    }



    public void buyCamelWith_Coin()

    {

        if (MenuControler.instance.coins >= camel_coinValue)

        {

            MenuControler.instance.coins -= camel_coinValue;

            PlayerPrefs.SetInt("weap3", 1);

            GameObject.Find("camel").GetComponent<Button>().interactable = true;



            camel_Parent.SetActive(false);

            camel_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// The Find name is "bat", so the scene button must carry that short name even though its
    /// header group is labeled bat axe.
    /// </summary>
    public void buyBatWith_Diamond()

    {

        if (MenuControler.instance.diamond >= bat_diamondValue)

        {

            MenuControler.instance.diamond -= bat_diamondValue;

            PlayerPrefs.SetInt("weap4", 1);

            GameObject.Find("bat").GetComponent<Button>().interactable = true;



            bat_Parent.SetActive(false);

            bat_owned_Txt.SetActive(true);



        }

    }



    public void buyBatWith_Coin()

    {

        if (MenuControler.instance.coins >= bat_coinValue)

        {

            MenuControler.instance.coins -= bat_coinValue;

            PlayerPrefs.SetInt("weap4", 1);

            GameObject.Find("bat").GetComponent<Button>().interactable = true;



            bat_Parent.SetActive(false);

            bat_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// Nothing here reads "weap5" first. A repeated call charges the price again and writes the
    /// same 1, leaving ownership unchanged.
    /// </summary>
    public void buySwordWith_Diamond()

    {

        if (MenuControler.instance.diamond >= sword_diamondValue)

        {

            MenuControler.instance.diamond -= sword_diamondValue;

            PlayerPrefs.SetInt("weap5", 1);

            GameObject.Find("sword").GetComponent<Button>().interactable = true;



            sword_Parent.SetActive(false);

            sword_owned_Txt.SetActive(true);



        }

    }



    public void buySwordWith_Coin()

    {

        if (MenuControler.instance.coins >= sword_coinValue)

        {

            MenuControler.instance.coins -= sword_coinValue;

            PlayerPrefs.SetInt("weap5", 1);

            GameObject.Find("sword").GetComponent<Button>().interactable = true;



            sword_Parent.SetActive(false);

            sword_owned_Txt.SetActive(true);



        }

    }



    public void buyHammerWith_Diamond()

    {

        if (MenuControler.instance.diamond >= hammer_diamondValue)

        {

            MenuControler.instance.diamond -= hammer_diamondValue;

            PlayerPrefs.SetInt("weap6", 1);

            GameObject.Find("hammer").GetComponent<Button>().interactable = true;



            hammer_Parent.SetActive(false);

            hammer_owned_Txt.SetActive(true);



        }

    }



    public void buyHammerWith_Coin()

    {

        if (MenuControler.instance.coins >= hammer_coinValue)

        {

            MenuControler.instance.coins -= hammer_coinValue;

            PlayerPrefs.SetInt("weap6", 1);

            GameObject.Find("hammer").GetComponent<Button>().interactable = true;



            hammer_Parent.SetActive(false);

            hammer_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// Key "weap7" matches index 7; the 8 ball fire methods below use the next number, 8.
    /// </summary>
    public void buyBallWith_Diamond()

    {

        if (MenuControler.instance.diamond >= ball_diamondValue)

        {

            MenuControler.instance.diamond -= ball_diamondValue;

            PlayerPrefs.SetInt("weap7", 1);

            GameObject.Find("ball").GetComponent<Button>().interactable = true;



            ball_Parent.SetActive(false);

            ball_owned_Txt.SetActive(true);



        }

    }



    public void buyBallWith_Coin()

    {

        if (MenuControler.instance.coins >= ball_coinValue)

        {

            MenuControler.instance.coins -= ball_coinValue;

            PlayerPrefs.SetInt("weap7", 1);

            GameObject.Find("ball").GetComponent<Button>().interactable = true;



            ball_Parent.SetActive(false);

            ball_owned_Txt.SetActive(true);



        }

    }



    public void buyBallFireWith_Diamond()

    {

        if (MenuControler.instance.diamond >= ballfire_diamondValue)

        {

            MenuControler.instance.diamond -= ballfire_diamondValue;

            PlayerPrefs.SetInt("weap8", 1);

            GameObject.Find("ballfire").GetComponent<Button>().interactable = true;



            ballfire_Parent.SetActive(false);

            ballfire_owned_Txt.SetActive(true);



        }

    }



    public void buyBallFireWith_Coin()

    {

        if (MenuControler.instance.coins >= ballfire_coinValue)

        {

            MenuControler.instance.coins -= ballfire_coinValue;

            PlayerPrefs.SetInt("weap8", 1);

            GameObject.Find("ballfire").GetComponent<Button>().interactable = true;



            ballfire_Parent.SetActive(false);

            ballfire_owned_Txt.SetActive(true);



        }

    }



    /// <summary>
    /// Diamond-only weapon: Start parsed no coin price for magic, so magic_diamondValue is its only
    /// price.
    /// </summary>
    public void buyMagicWith_Diamond()

    {

        if (MenuControler.instance.diamond >= magic_diamondValue)

        {

            MenuControler.instance.diamond -= magic_diamondValue;

            PlayerPrefs.SetInt("weap9", 1);

            GameObject.Find("magic").GetComponent<Button>().interactable = true;



            magic_Parent.SetActive(false);

            magic_owned_Txt.SetActive(true);



        }

    }



    public void buyMagicWith_Coins()

    {

    }



    /// <summary>
    /// Key "weap10" matches _weapons[10]. The diamond check and subtraction work as in the other
    /// buy methods.
    /// </summary>
    public void buyEyeWith_Diamond()

    {

        if (MenuControler.instance.diamond >= eye_diamondValue)

        {

            MenuControler.instance.diamond -= eye_diamondValue;

            PlayerPrefs.SetInt("weap10", 1);

            GameObject.Find("eye").GetComponent<Button>().interactable = true;



            eye_Parent.SetActive(false);

            eye_owned_Txt.SetActive(true);



        }

    }



    public void buyEyeWith_Coin()

    {

    }



    /// <summary>
    /// Key "weap11" is the highest key the shop writes. It matches _weapons[11], the last index
    /// setWeaponButton and startPosition read.
    /// </summary>
    public void buyLightWith_Diamond()

    {

        if (MenuControler.instance.diamond >= light_diamondValue)

        {

            MenuControler.instance.diamond -= light_diamondValue;

            PlayerPrefs.SetInt("weap11", 1);

            GameObject.Find("light").GetComponent<Button>().interactable = true;



            light_Parent.SetActive(false);

            light_owned_Txt.SetActive(true);



        }

    }



    public void buyLightWith_Coin()

    {

    }

}

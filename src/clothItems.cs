/*
 * Shows the clothing items saved as chosen. Every slot is hidden first, then each saved flag turns
 * on its own slot, on Start and whenever another script calls clothSelected through the static
 * instance.
 */
using UnityEngine;

public class clothItems : MonoBehaviour
{
    public static clothItems instance;

    /// <summary>
    /// The slots are indexed by a fixed flag order, "angel" at 0 through "sky" at 12. Every flag
    /// read in clothSelected needs its slot, so the array must hold at least 13 entries.
    /// </summary>
    public GameObject[] cloth_Items;

    public void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        for (int i = 0; i < cloth_Items.Length; i++)
        {
            cloth_Items[i].SetActive(false);
        }

        clothSelected();
    }

    /// <summary>
    /// Hiding every slot first means a flag cleared since the last call leaves its item turned off.
    /// </summary>
    public void clothSelected()
    {
        for (int i = 0; i < cloth_Items.Length; i++)
        {
            cloth_Items[i].SetActive(false);
        }
        // Each flag is checked on its own, so several items can be shown at once. The debug number
        // logged is the slot index plus one.
        if (PlayerPrefsX.GetBool("angel"))
        {
            Debug.Log("1");
            cloth_Items[0].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("flower"))
        {
            Debug.Log("2");
            cloth_Items[1].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("hood"))
        {
            Debug.Log("3");
            cloth_Items[2].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("dt"))
        {
            Debug.Log("4");
            cloth_Items[3].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("dw"))
        {
            Debug.Log("5");
            cloth_Items[4].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("fairy"))
        {
            Debug.Log("6");
            cloth_Items[5].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("night"))
        {
            Debug.Log("7");
            cloth_Items[6].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("normal"))
        {
            Debug.Log("8");
            cloth_Items[7].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("golden"))
        {
            Debug.Log("9");
            cloth_Items[8].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("oct"))
        {
            Debug.Log("10");
            cloth_Items[9].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("santa"))
        {
            Debug.Log("11");
            cloth_Items[10].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("shark"))
        {
            Debug.Log("12");
            cloth_Items[11].SetActive(true);
        }
        if (PlayerPrefsX.GetBool("sky"))
        {
            Debug.Log("13");
            cloth_Items[12].SetActive(true);
        }
    }
}

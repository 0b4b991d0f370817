/*
 * Activates the given panel, then deactivates every panel in inactiveTabs; a panel that is also
 * listed there ends up hidden.
 */
using UnityEngine;

public class MarketTabController : MonoBehaviour
{
    public GameObject[] inactiveTabs;

    public void TabOn(GameObject content)
    {
        if (content.activeInHierarchy == false)
            content.SetActive(true);

        for (int i = 0; i < inactiveTabs.Length; i++)
        {
            inactiveTabs[i].SetActive(false);
        }
    }
}

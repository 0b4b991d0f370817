using UnityEngine;

/// <summary>
/// Raises a coin by 2 world units once, when it first appears, so it shows above its spawn point.
/// </summary>
public class CoinScript : MonoBehaviour
{
    void Start()
    {
        Vector3 temp = transform.position;
        temp.y += 2f;
        transform.position = temp;

    }

    // Update is called once per frame
    void Update()
    {

    }
}

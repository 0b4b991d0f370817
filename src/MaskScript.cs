/*
 * Logs the passed object's name when it matches any of "Dot (0)" through "Dot (39)".
 */
using UnityEngine;



public class MaskScript : MonoBehaviour

{

    public static void collided(GameObject dot)

    {

        for (int i = 0; i < 40; i++)

        {

            if (dot.name == "Dot (" + i + ")")

            {

                Debug.Log(dot.name);



            }



        }

    }

}

using UnityEngine;



public class MaskScriptChildren : MonoBehaviour

{



    /// <summary>
    /// Filled by tag in Start; a Player-tagged object must exist, or the trigger callbacks throw
    /// when they use it.
    /// </summary>
    public GameObject player;

    // Use this for initialization

    void Start()

    {

        player = GameObject.FindWithTag("Player");



    }



    void OnTriggerStay2D(Collider2D other)

    {

        // Only solid colliders count. Overlaps with other triggers, such as other dots, are
        // ignored.
        if (!other.GetComponent<Collider2D>().isTrigger)

        {



            // The player's own body is excluded, so dots that overlap it are not reported as
            // blocked.
            if (other.gameObject.tag != "Player")

            {

                player.GetComponent<trajectoryScript>().collided(this.gameObject); //stores all the dots which are collided with.

            }



        }

    }



    private void OnTriggerExit2D(Collider2D other)

    {

        // Like the stay handler, exit ignores triggers and the player's own body.
        if (!other.GetComponent<Collider2D>().isTrigger)

        {



            if (other.gameObject.tag != "Player")
            {

                player.GetComponent<trajectoryScript>().uncollided(this.gameObject);

            }



        }

    }

}

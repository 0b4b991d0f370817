/*
 * Records which one of twelve weapons is chosen and moves a shared marker to show that choice.
 * Each public select method does the same three steps. It places the select_tick transform at this
 * component's own position and reparents it under the scene object named after the weapon. It then
 * writes all twelve weapon flags through PlayerPrefsX, with only the matching one set true.
 * Because every method writes every key, the last completed call wins, and the flags end with
 * exactly one true whatever order calls arrive in. Other scripts can reach the component through
 * the static instance once Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectWeapon : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it is null until this component awakens. If several copies exist, it
    /// holds whichever awoke last.
    /// </summary>
    public static selectWeapon instance;
    /// <summary>
    /// Marker shared by every select method. It must be assigned before any select call, since each
    /// method dereferences it first. It ends up as a child of the most recently chosen weapon's
    /// object.
    /// </summary>
    public Transform select_tick;

    void Awake()
    {
        // Overwrites without checking for an existing instance, so a later-loaded copy replaces
        // the earlier reference.
        instance = this;
    }

    /// <summary>
    /// The other eleven select methods copy this one and differ only in the object name searched
    /// and which key is written true.
    /// </summary>
    public void selectBone(){
        // Moves the tick in world space before reparenting. SetParent with its default keeps world
        // position, so the tick stays at this object while its parent changes to the weapon
        // object.
        select_tick.position = this.gameObject.transform.position;
        // GameObject.Find matches active objects only. If none named "bone" is active it returns
        // null and reading transform throws, leaving the tick moved but no flags written.
        select_tick.SetParent(GameObject.Find("bone").transform);
        // All twelve keys are written, not just the changed ones, so a flag left true by an
        // earlier pick is cleared here. Dropping any line could leave two weapons flagged at once.
        PlayerPrefsX.SetBool("bone", true);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Example: after selectBone then this call, "bone" is rewritten false and "bonelight" true, so
    /// code reading the keys sees only the newer pick.
    /// </summary>
    public void selectBoneLight(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("bonelight").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", true);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Searches for "cactus", and "cactus" is the only key set true.
    /// </summary>
    public void selectCactus(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("cactus").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", true);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Same order of steps; a failure in the Find call stops the method before any of the twelve
    /// writes.
    /// </summary>
    public void selectCamel(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("camel").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", true);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// The searched object and the key set true are both "bat", not the method's own name.
    /// </summary>
    public void selectBatAxe(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("bat").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", true);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Repeated calls are harmless: the tick moves to the same place and the same twelve values are
    /// rewritten.
    /// </summary>
    public void selectSword(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("sword").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", true);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Reparents under "hammer", so the tick follows that object if it moves later.
    /// </summary>
    public void selectHammer(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("hammer").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", true);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// "ball" and "ballfire" are separate keys, and this call writes "ballfire" false.
    /// </summary>
    public void selectBall(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("ball").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", true);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Clears "ball" while setting "ballfire" true, keeping the one-true rule between these two
    /// similar keys.
    /// </summary>
    public void selectBallFire(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("ballfire").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", true);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Sets "magic" true; the tick leaves whatever parent the previous pick gave it.
    /// </summary>
    public void selectMagic(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("magic").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", true);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// Same pattern, keyed on "eye".
    /// </summary>
    public void selectEye(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("eye").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", true);
        PlayerPrefsX.SetBool("light", false);
    }

    /// <summary>
    /// The key list appears in the same order in every method. A new weapon needs its key written
    /// false in all existing methods, plus a new method that writes the full list with its own key
    /// true.
    /// </summary>
    public void selectLight(){
        select_tick.position = this.gameObject.transform.position;
        select_tick.SetParent(GameObject.Find("light").transform);
        PlayerPrefsX.SetBool("bone", false);
        PlayerPrefsX.SetBool("bonelight", false);
        PlayerPrefsX.SetBool("cactus", false);
        PlayerPrefsX.SetBool("camel", false);
        PlayerPrefsX.SetBool("bat", false);
        PlayerPrefsX.SetBool("sword", false);
        PlayerPrefsX.SetBool("hammer", false);
        PlayerPrefsX.SetBool("ball", false);
        PlayerPrefsX.SetBool("ballfire", false);
        PlayerPrefsX.SetBool("magic", false);
        PlayerPrefsX.SetBool("eye", false);
        PlayerPrefsX.SetBool("light", true);
    }
}

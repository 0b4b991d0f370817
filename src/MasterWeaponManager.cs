/*
 * Holds damage values and the bomb blast radius as static fields that any script can read or
 * change.
 */
using UnityEngine;

public class MasterWeaponManager : MonoBehaviour {

	public static int arrowDamage = 100;
	public static int axeDamage = 100;
	public static int bombDamage = 1;
	public static int bombExplosionDamage = 40;
	public static float bombExplosionRadius = 3.0f;
	public static int grenadeDamage = 1;
	public static int swordDamage = 1;


}

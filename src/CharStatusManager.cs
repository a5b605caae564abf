/*
 * Holds the base stats that CharAttack, CharHealth and GameGold read. An instance found in Awake
 * is exposed through a static field.
 */
using UnityEngine;

public class CharStatusManager : MonoBehaviour {
	public static CharStatusManager instance;

	public int a_dmg = 0;
	public int a_adddmg = 0;
	public int a_spd = 0;

	public int c_hp = 0;

	public float c_gold = 0f;
	public float a_addspd = 0f;

	void Awake ( ) {
		instance = FindObjectOfType(typeof(CharStatusManager)) as CharStatusManager;
	} // END Awake()
} // END CLASS

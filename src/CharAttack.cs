/*
 * Holds the character's attack speed and damage, drives CharAttackAnimation with them and spawns
 * the projectile prefabs when the animation calls back. Reset loads the base values from
 * CharStatusManager and starts the attack loop. The upgrade methods change only the copies held
 * here.
 */
using UnityEngine;

public class CharAttack : MonoBehaviour {
	public Transform arrowtrsf;  
	public Transform bombtrsf;  

	public float attspd = 0f;
	public float attdmg = 0f;

	CharAttackAnimation caacom;

	Transform thistrsf;

	void Awake ( ) {
		SetObject();
	} // END Awake()

	void SetObject ( ) {
		thistrsf = transform;
		caacom = GetComponent<CharAttackAnimation>();
	} // END SetObject();

	/// <summary>
	/// Needs Awake to have run so caacom is set. The final Attack call starts the repeating normal
	/// attack.
	/// </summary>
	public void Reset ( ) {
		attspd = CharStatusManager.instance.a_spd;
		attdmg = CharStatusManager.instance.a_dmg;
		Attack();
	} // END Reset()

	public void Attack ( ) {
		caacom.AttackAnimation(true, attspd, 3);
	} // END Attack()

	/// <summary>
	/// Bomb plays frames 0 to 5. When that sequence ends, CharAttackAnimation calls Attack, which
	/// returns the character to normal attacks.
	/// </summary>
	public void Bomb ( ) {
		Manager_EFF.instance.SoundPlay(7);
		caacom.AttackAnimation(false, attspd, 5);
	} // END Bomb()

	/// <summary>
	/// Lowering attspd shortens each cycle. For example, attspd 1.0 with a_addspd 0.1 gives 0.9,
	/// and Attack restarts the cycle with it at once.
	/// </summary>
	public void SetAttackTime ( ) {
		attspd -= CharStatusManager.instance.a_addspd;
		Attack();
	} // END SetAttackTime()

	public void AttackDmgUpgrade ( ) {
		attdmg += CharStatusManager.instance.a_adddmg;
	} // END AttackDmgUpgrade()

	public void BananaAttack ( ) {
		Instantiate(arrowtrsf, thistrsf.position, thistrsf.rotation);
	} // END BananaAttack()

	public void BombAttack ( ) {
		Instantiate(bombtrsf, thistrsf.position, thistrsf.rotation);
	} // END BombAttack()
} // END CLASS

/*
 * Tracks an enemy's hit points and flashes its sprite red on each hit, fading it back to white. On
 * death it hands off to the movement and animation components, adds score and gold, and spawns a
 * gold effect.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour {
	public Transform goldeff;

	public int health = 0;
	public float colspd = 0f;

	UISprite thisspr;
	EnemyMovement emcom;
	EnemyMoveAnimation emacom;
	Collider boxcol;

	bool iscol = false;

	void Start () {
		SetObject();
	} // END Start()

	void SetObject () {
		thisspr = transform.FindChild("Obj").GetComponent<UISprite>();
		emcom = GetComponent<EnemyMovement>();
		emacom = GetComponent<EnemyMoveAnimation>();
		boxcol = GetComponent<BoxCollider>();
	} // END SetObject()

	void Update ( ) {
		if (iscol) {
			// Each frame adds (1, colspd, colspd) to the color. The setter resets the sprite to
			// white and stops once green reaches 1; for example, colspd 0.1 takes about ten
			// frames.
			thisspr.color += ThisColor;
			ThisColor = thisspr.color;
		}
	} // END Update()

	public void SetHealth (int dmg) {
		health -= dmg;
		iscol = true;
		thisspr.color = new Color(1f, 0f, 0f, 1f);
		if (health <= 0) {
			SetDeath();
		}	
	} // END SetHealth()

	Color ThisColor {
		get {
			return new Color(1f, colspd, colspd, 1f);
		}
		set {
			if (value.g >= 1f) {
				thisspr.color = new Color(1f, 1f, 1f, 1f);
				iscol = false;
			}
		}
	} // END ThisColor()

	void SetDeath ( ) {
		emacom.DieAnimation();
		emcom.SetDie();
		GameScore.instance.ScoreAdd(emcom.score);
		GameGold.instance.GoldAdd(emcom.gold);
		Manager_EFF.instance.SoundPlay(4);
		// The amount is written to the prefab before Instantiate, so the spawned copy shows gold
		// times the addgold multiplier, the same scaling GoldAdd applies.
		goldeff.GetComponent<EnemyGoldEffect>().gold = (int)(emcom.gold * GameGold.instance.addgold);
		Instantiate(goldeff, transform.position, transform.rotation);
		// Removing the collider keeps the dying enemy out of further trigger contacts while it
		// fades.
		Destroy(boxcol);
	} // END SetDeath()
} // END CLASS

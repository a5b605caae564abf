/*
 * Flies a thrown bomb along an arc that rises and then falls while spinning. When it touches an
 * object tagged Obj_Bomb it plays a sound and vibration, damages enemies, spawns the otherbomb
 * prefab at its position and fades out. SetEffect switches cur_status once, from flight to fade.
 */
using UnityEngine;

public class BombMovement : MonoBehaviour {

	public float alpspd;
	public float bombspd;
	public float upspdcor;
	public float rotspd;

	public int attdmg;

	public Transform otherbomb;

	Transform thistrsf;
	UISprite thisspr;

	float updownspd;
	
	STATUS cur_status;
	public enum STATUS {
		IS_SHOT,
		IS_ALP
	};
	
	void Start() {
		SetObject ();

		updownspd = bombspd;
	}
	
	void SetObject() {
		
		cur_status = STATUS.IS_SHOT;

		updownspd = bombspd;
		
		thistrsf = transform;
		thisspr = transform.FindChild("Obj").GetComponent<UISprite> ();
	}
	
	void Update () {

		if (Time.timeScale >= 1f) {
		
			switch(cur_status) {
			case STATUS.IS_SHOT:
				thistrsf.position += ThisPosition;
				thistrsf.eulerAngles -= ThisRotation;
				break;
			case STATUS.IS_ALP:
				thisspr.alpha -= ThisAlpha;
				break;
			}
		}
	}
	
	Vector3 ThisPosition {
		
		get{

			updownspd -= upspdcor * Time.timeScale;
			
			// updownspd starts at bombspd and drops by upspdcor per frame, so at timeScale 1 the
			// first rise is 2*bombspd - upspdcor, and the bomb descends once updownspd falls below
			// -bombspd.
			return new Vector3(bombspd * Time.timeScale, ( bombspd + updownspd ) * Time.timeScale, 0f);
		}
	}
	
	Vector3 ThisRotation {
		
		get { return new Vector3(0f, 0f, rotspd * Time.timeScale); }
	}
	
	float ThisAlpha {
		
		get { return alpspd * Time.timeScale; }
	}

	void OnTriggerEnter(Collider other) {
		
		if (other.tag == "Obj_Bomb") {
			SetEffect();
		}
	}
	
	void SetEffect() {

		Manager_Vibe.instance.VibePlay ();
		Manager_EFF.instance.SoundPlay (3);
		
		cur_status = STATUS.IS_ALP;
		thisspr.spriteName = "arroweff";
		thistrsf.localScale = new Vector2 (thisspr.sprite.inner.width / 2f, thisspr.sprite.inner.height / 2f);

		EnemyDamage ();

		SetOtherBomb ();
	}

	void SetOtherBomb() {

		Instantiate (otherbomb, thistrsf.position, otherbomb.rotation);
	}

	void EnemyDamage() {

		// Damage is not limited to what the bomb touched: each object tagged Obj_Enemy is hit and
		// needs an EnemyHealth component.
		GameObject[] objl = GameObject.FindGameObjectsWithTag ("Obj_Enemy");

		foreach (GameObject obj in objl) {

			obj.GetComponent<EnemyHealth>().SetHealth(attdmg);
		}
	}
}

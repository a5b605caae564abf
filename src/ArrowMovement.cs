/*
 * Moves a shot arrow sprite rightward along a falling arc while spinning it. On touching an enemy
 * it deals damage and turns into a fading hit effect. Damage is copied from the CharAttack on
 * CharObj at start, and SetEffect switches cur_status once, from flight to fade, which changes
 * what Update does.
 */
using UnityEngine;

public class ArrowMovement : MonoBehaviour {

	public float alpspd;
	public float rotspd;
	public float arrspd;
	public float downcor;

	public int attdmg;

	CharAttack cacom;

	Transform thistrsf;
	Collider thiscol;
	UISprite thisspr;

	/// <summary>
	/// Vertical step per frame; it starts at zero and only grows more negative, which bends the
	/// path downward.
	/// </summary>
	float downspd;

	STATUS cur_status;
	public enum STATUS {
		IS_SHOT,
		IS_ALP
	};

	void Start() {
		SetObject ();
		// The arrow is removed two seconds after spawning, whether or not it hits anything.
		Destroy (thistrsf.gameObject,2f);
	}

	void SetObject() {

		cur_status = STATUS.IS_SHOT;

		cacom = GameObject.Find ("CharObj").GetComponent<CharAttack> ();
		attdmg = (int)cacom.attdmg;

		thistrsf = transform;
		thiscol = GetComponent<BoxCollider> ();
		thisspr = GetComponent<UISprite> ();
	}

	void Update () {

		// Below normal speed, including a timeScale of zero, the arrow neither moves nor fades.
		if (Time.timeScale >= 1f) {


			switch(cur_status) {
			case STATUS.IS_SHOT:
				thistrsf.position += ThisPosition;
				thistrsf.eulerAngles += ThisRotation;
				break;
			case STATUS.IS_ALP:
				thisspr.alpha -= ThisAlpha;
				break;
			}
		}
	}
	
	Vector3 ThisPosition {

		get{

			// Gravity grows faster than time: at timeScale 1 downspd drops by downcor per frame,
			// and at timeScale 2 by downcor plus 3 times downcor, four times as much.
			downspd -= downcor + (Time.timeScale - 1f) * 3f * downcor;
		
			return new Vector3(arrspd * Time.timeScale, downspd, 0f);
		}
	}

	Vector3 ThisRotation {

		get { return new Vector3(0f, 0f, rotspd * Time.timeScale); }
	}

	float ThisAlpha {
		
		get { return alpspd * Time.timeScale; }
	}

	void OnTriggerEnter(Collider other) {

		if (other.tag == "Obj_Enemy") {

			SetEffect();
			other.GetComponent<EnemyHealth>().SetHealth(attdmg);
		}
	}

	void SetEffect() {

		Manager_EFF.instance.SoundPlay (8);

		// With the collider gone, later contacts no longer reach OnTriggerEnter.
		Destroy (thiscol);		
		cur_status = STATUS.IS_ALP;
		thisspr.spriteName = "arroweff";		
		thistrsf.localScale = new Vector2 (thisspr.sprite.inner.width / 2f, thisspr.sprite.inner.height / 2f);
	}
}

/*
 * Pulses a sprite's alpha up and then down, and when type is 0 it also steps through three bomb
 * frames anitime apart before destroying the object.
 */
using UnityEngine;
using System.Collections;

public class BombObjectEffect : MonoBehaviour {

	public float anitime;
	public float alpspd;
	public int type;

	UISprite thisspr;
	int cnt;

	void OnEnable() {

		thisspr = GetComponent<UISprite> ();

		if (type == 0) {
			StartCoroutine (BombAnimation ());
		}
	}

	void Update () {

		if (Time.timeScale >= 1f) {
			SetAlpha();
		}
	}

	IEnumerator BombAnimation() {

		thisspr.spriteName = "bomb_0" + cnt.ToString();

		yield return new WaitForSeconds (anitime);

		cnt++;

		if (cnt < 3) {
			StartCoroutine(BombAnimation());
		} else {
			Destroy(gameObject);
		}
	}

	void SetAlpha() {
	
		// With alpspd 0.01, alpha rises 0.1 per frame; once past 1 it is clamped and alpspd
		// becomes -0.001, so it then falls 0.01 per frame.
		thisspr.alpha += alpspd * 10f;

		if (thisspr.alpha > 1f) {
		
			alpspd *= -0.1f;

			thisspr.alpha = 1f;
		}
	}
}

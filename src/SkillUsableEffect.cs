/*
 * Plays frames effect_1 to effect_13, anitime seconds apart, each frame from a new coroutine. It
 * then clears the button's cooldown flag, rechecks the button and hides itself; anicnt is reset
 * only after the last frame.
 */
using UnityEngine;
using System.Collections;

public class SkillUsableEffect : MonoBehaviour {
	public SkillBtn sbcom;
	public float anitime;

	UISprite thisspr;
	int anicnt;

	void Awake () {
		thisspr = GetComponent<UISprite> ();
	}

	void OnEnable () {
		StartCoroutine (EffectAnimation ());
	}

	IEnumerator EffectAnimation () {
		thisspr.spriteName = "effect_" + (anicnt + 1).ToString ();
		yield return new WaitForSeconds (anitime);
		anicnt++;
		if (anicnt < 13) {
			StartCoroutine (EffectAnimation ());
		} else {
			anicnt = 0;
			sbcom.iscool = false;
			sbcom.CheckPurchasable ();
			gameObject.SetActive (false);
		}
	}
}

/*
 * When isstart is true, shows "ready" then "go" for 1.5 s each and closes the popup with GameStart
 * as its callback. Otherwise it shows "over" for 2 s, freezes time and opens the game-over popup.
 * GameManager sets isstart before activating it.
 */
using UnityEngine;
using System.Collections;

public class WaitPopupAni : MonoBehaviour {
	public PopupAnimation pacom;
	public UISprite thisspr;
	public Transform overpopup, blackobj;

	public bool isstart; // False = 게임 오버 알림 창, True = 게임 시작 알림 창

	void OnEnable () {
		StartCoroutine (Animation ());
	}

	void SetSprite (string sprn) {
		thisspr.spriteName = sprn;
		thisspr.transform.localScale = new Vector2 (thisspr.sprite.inner.width, thisspr.sprite.inner.height);
	}

	IEnumerator Animation () {
		if (isstart) {
			SetSprite ("ready");
			Manager_EFF.instance.SoundPlay (5);
			yield return new WaitForSeconds (1.5f);
			SetSprite ("go");
			Manager_EFF.instance.SoundPlay (6);
			yield return new WaitForSeconds (1.5f);
			pacom.SetClose (GameManager.instance.GameStart);
			blackobj.gameObject.SetActive (false);
		} else {
			SetSprite ("over");
			yield return new WaitForSeconds (2.0f);
			// PopupAnimation's close is frame-driven, so it still finishes after time is frozen.
			Time.timeScale = 0.0f;
			pacom.SetClose (null);
			overpopup.gameObject.SetActive (true);
			blackobj.gameObject.SetActive (false);
		}
	}
}

/*
 * Main screen that resets timeScale to 1 whenever it is enabled and opens popup on the Escape key
 * while time runs at normal speed.
 */
using UnityEngine;
using System.Collections;

public class Scene01Main : MonoBehaviour {

	public Transform popup;

	void OnEnable() {

		Time.timeScale = 1f;
	}

	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(Time.timeScale >= 1f){

				// On Android without is_cost, an interstitial is requested and the popup waits two
				// seconds; elsewhere it opens after a zero wait.
				if(Application.platform == RuntimePlatform.Android && !Manager_SetCost.instance.is_cost){				
					StartCoroutine(waitpopup(2f));
					Admob();
				} else {					
					StartCoroutine(waitpopup(0f));
				}
			}
		}
	}

	void Admob() {

		AdMobPlugin.CreateInterstitialsAD("ca-app-pub-0000000000000000/0000000000");
	}

	IEnumerator waitpopup(float time) {		
		yield return new WaitForSeconds(time);

		PopupOpen();
	}

	void PopupOpen() {
		popup.gameObject.SetActive (true);
	}
}

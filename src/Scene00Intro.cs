/*
 * Shows the intro for start_t seconds, first requesting an interstitial ad on Android when is_cost
 * is false, then hides itself and activates maintrsf.
 */
using UnityEngine;
using System.Collections;

public class Scene00Intro : MonoBehaviour {

	public Transform maintrsf;
	public float start_t;
	
	IEnumerator Start() {

		if (Application.platform == RuntimePlatform.Android && !Manager_SetCost.instance.is_cost) {

			AdMobPlugin.CreateInterstitialsAD("ca-app-pub-0000000000000000/0000000000");
		}

		yield return new WaitForSeconds (start_t);

		gameObject.SetActive (false);
		maintrsf.gameObject.SetActive (true);

	}
}

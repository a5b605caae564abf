/*
 * Steps a help sprite through pages menual0 to menual2, one per click; a click on the last page
 * closes the popup, which resumes game time when the shrink ends.
 */
using UnityEngine;

public class HelpPopup : MonoBehaviour {
	public PopupAnimation pacom;
	public UISprite thisspr;

	int help_cnt;

	void OnEnable () {
		help_cnt = 0;
		thisspr.spriteName = "menual" + help_cnt.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			if (help_cnt < 2) {
				help_cnt++;
				thisspr.spriteName = "menual" + help_cnt.ToString ();
			} else {
				pacom.SetClose (pacom.ReturnTime);
			}
		}
	}
}

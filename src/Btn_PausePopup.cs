/*
 * Toggle for one of three settings chosen by type: 0 effect sound, 1 background music, 2
 * vibration. The sprite's visibility shows the state, which is read from PlayerPrefs on enable,
 * and each completed click flips it and tells the matching manager.
 */
using UnityEngine;

public class Btn_PausePopup : Manager_Btn {

	public UISprite thisspr;

	public int type;

	bool use = false;
	bool usable;

	string[] prefs = {
		"EFFUsable",
		"BGMUsable",
		"VibeUsable"
	};

	void OnEnable () {

		// A stored 0, which is also what a missing key returns, means the setting is on.
		if(PlayerPrefs.GetInt(prefs[type]) == 0) {
			SetBtn(true);
		} else {
			SetBtn(false);
		}
	}

	void SetBtn(bool u) {
	
		usable = u;
		thisspr.enabled = u;
	}

	void Update () {
	
		if(Input.GetMouseButtonDown(0)) {
			MouseEvent(gameObject, On_ButtonDown, Input.mousePosition);
		} else if(Input.GetMouseButtonUp(0) && use) {
			if(use){
				MouseEvent(gameObject, BtnEvent, Input.mousePosition);
			}
			use = false;
		}
	}

	void On_ButtonDown() {
		use = true;
	}

	void BtnEvent() {

		Manager_EFF.instance.SoundPlay (0);

		CheckUsable ();

		if (type == 2) {
			Manager_Vibe.instance.VibePlay ();
		}
	}

	void CheckUsable() {

		usable = !usable;
		thisspr.enabled = usable;

		if (type == 0) {
			Manager_EFF.instance.EffSoundStop(usable);
		} else if (type == 1) {
			Manager_BGM.instance.BgmSoundStop(usable);
		} else if (type == 2) {
			Manager_Vibe.instance.VibeStop();
		}
	}
}

/*
 * Vibrates the device on request when enabled. VibeStop flips the setting on each call and saves
 * it, with 0 (also a missing key's value) meaning on.
 */
using UnityEngine;

public class Manager_Vibe : MonoBehaviour {
	public static Manager_Vibe instance;

	bool usable;
	
	void Awake () {
		instance = FindObjectOfType (typeof(Manager_Vibe)) as Manager_Vibe;
		SetUsable ();
	}
	
	void SetUsable () {
		if (PlayerPrefs.GetInt ("VibeUsable") == 0) {
			usable = true;
		} else {
			usable = false;
		}
	}

	public void VibePlay () {
		if (usable) {
			Handheld.Vibrate ();
		}
	}

	public void VibeStop () {
		usable = !usable;
		PlayerPrefs.SetInt ("VibeUsable", UsableToInt (usable));
		print (UsableToInt (usable));
	}
	
	int UsableToInt (bool u) {
		if (u) {
			return 0;
		} else {
			return 1;
		}
	}
}

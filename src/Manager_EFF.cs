/*
 * Plays effect clips by index as one-shots, so effects can overlap. An on/off setting is stored in
 * PlayerPrefs, where 0, the value a missing key reads as, means on.
 */
using UnityEngine;

public class Manager_EFF : MonoBehaviour {
	public static Manager_EFF instance;
	public AudioSource source;
	public AudioClip[] sound;
	
	private float sttvol;
	private bool usable;
	
	void Awake () {
		instance = FindObjectOfType (typeof(Manager_EFF)) as Manager_EFF;
		// Captured before SetUsable may zero the volume, so turning effects back on restores the
		// inspector volume.
		sttvol = source.volume;
		SetUsable ();
	}
	
	void SetUsable () {
		if (PlayerPrefs.GetInt ("EFFUsable") == 0) {
			EffSoundStop (true);
		} else {
			EffSoundStop (false);
		}
	}
	
	public void SoundPlay (int num) {
		if (usable) {
			source.PlayOneShot (sound [num]);
		}
	}
	
	public void EffSoundStop (bool u) {
		usable = u;
		PlayerPrefs.SetInt ("EFFUsable", UsableToInt (u));
		if (u) {
			source.volume = sttvol;
		} else {
			source.volume = 0.0f;
		}
	}
	
	int UsableToInt (bool u) {
		if (u) {
			return 0;
		} else {
			return 1;
		}
	}
}

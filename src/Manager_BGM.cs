/*
 * Plays one background clip at a time and keeps an on/off setting in PlayerPrefs. A stored 0,
 * which is also what a missing key reads as, means music is on; turning it off mutes the volume
 * rather than stopping playback.
 */
using UnityEngine;

public class Manager_BGM : MonoBehaviour {
	public static Manager_BGM instance;
	public AudioSource source;
	public AudioClip[] sound;

	bool usable;

	void Awake () {
		instance = FindObjectOfType (typeof(Manager_BGM)) as Manager_BGM;
		SetUsable ();
		SoundPlay (0);
	}

	void SetUsable () {
		if (PlayerPrefs.GetInt ("BGMUsable") == 0) {
			BgmSoundStop (true);
		} else {
			BgmSoundStop (false);
		}
	}

	public void SoundPlay (int num) {
		source.clip = sound[num];
		// When music is off the clip is still swapped, so turning music back on plays the latest
		// track.
		if (usable) {
			source.Play ();
		}
	}

	public void VolumeControl (float v) {
		source.volume = v;
	}

	public void BgmSoundStop (bool u) {
		usable = u;
		PlayerPrefs.SetInt ("BGMUsable", UsableToInt (u));
		if (u) {
			source.Play ();
			source.volume = 1.0f;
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

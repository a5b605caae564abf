/*
 * Fades a "WAVE n" label in to full alpha and back out, then deactivates it. Each step scales with
 * Time.timeScale, so the fade halts while paused; at alpspd 0.02 and scale 1 it takes 50 frames
 * each way.
 */
using UnityEngine;

public class WaveTextAnimation : MonoBehaviour {
	public UILabel thislabel;
	public float alpspd;
	public int wavecnt;
	
	void OnEnable () {
		thislabel.alpha = 0.0f;
		alpspd = Mathf.Abs (alpspd);
		thislabel.text = "WAVE " + wavecnt.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		thislabel.alpha += alpspd * Time.timeScale;
		ThisAlpha = thislabel.alpha;
	}
	
	float ThisAlpha {
		set { 
			if (thislabel.alpha >= 1.0f) {
				thislabel.alpha = 1.0f;
				alpspd *= -1.0f;
			} else if (thislabel.alpha < 0.0f) {
				thislabel.alpha = 0.0f;
				gameObject.SetActive (false);
			}
		}
	}
}

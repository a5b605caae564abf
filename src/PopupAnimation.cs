/*
 * Grows a popup's scale each frame up to 1 when it is enabled, and after SetClose shrinks it to
 * 0.1, runs the stored callback once and deactivates it. The steps are per frame and not scaled by
 * time, so the popup still animates while Time.timeScale is 0.
 */
using UnityEngine;

public class PopupAnimation : MonoBehaviour {
	enum STATUS {
		IS_NORMAL,
		IS_EFF
	}
	
	STATUS cur_status;

	public delegate void Event_Del ();
	public Event_Del e_del;

	public UISprite blackspr;
	public float sizespd;

	void OnEnable () {
		sizespd = Mathf.Abs (sizespd);
		cur_status = STATUS.IS_EFF;
	}

	void OnDisable () {
		sizespd = Mathf.Abs (sizespd);
		cur_status = STATUS.IS_NORMAL;
	}

	/// <summary>
	/// Closing makes sizespd negative so Update shrinks the popup, and stores del to run once the
	/// scale falls below 0.1.
	/// </summary>
	public void SetClose (Event_Del del) {
		cur_status = STATUS.IS_EFF;
		sizespd = -Mathf.Abs (sizespd);
		blackspr.gameObject.SetActive (false);
		e_del = del;
	}

	// Update is called once per frame
	void Update () {
		switch (cur_status) {
		case STATUS.IS_NORMAL:
			break;
		case STATUS.IS_EFF:
			transform.localScale += ThisSize;
			// The setter only checks bounds. Above 1 it clamps, stops and shows the backdrop;
			// below 0.1 it clamps, stops, fires the callback and hides the object. Example: speed
			// 0.1 starting from 0.1 hits the clamp in about ten frames.
			ThisSize = transform.localScale;
			break;
		}
	}

	Vector3 ThisSize {
		get {
			return new Vector3 (sizespd, sizespd, 0.0f);
		}
		set {
			if (value.x > 1.0f) {
				cur_status = STATUS.IS_NORMAL;
				transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
				blackspr.gameObject.SetActive (true);
			} else if (value.x < 0.1f) {
				cur_status = STATUS.IS_NORMAL;
				transform.localScale = new Vector3 (0.1f, 0.1f, 1.0f);
				if (e_del != null) {
					e_del ();
					e_del = null;
				}
				gameObject.SetActive (false);
			}
		}
	}

	public void ReturnTime () {
		GameTime.instance.ReturnTime (true);
	}

	public void QuitGame () {
		Application.Quit ();
	}
}

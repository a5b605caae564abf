/*
 * Counts play time once a second from a start mark and shows it as hh:mm:ss. It also keeps the
 * chosen time scale, so pausing with ReturnTime(false) and resuming with ReturnTime(true) or Reset
 * brings the same speed back.
 */
using UnityEngine;

public class GameTime : MonoBehaviour {
	public static GameTime instance;

	public UILabel timetext;
	public int nowtime;
	public string realtime;

	private int stt;
	private float now_timescale = 1.0f;

	void Awake () {
		instance = FindObjectOfType (typeof(GameTime)) as GameTime;
	}

	public void Wait () {
		CancelInvoke ("TimeCount");
		timetext.text = "00:00:00";
	}

	public void Reset () {
		stt = (int)Time.time;
		Time.timeScale = now_timescale;
		InvokeRepeating ("TimeCount", 0.0f, 1.0f);
	}

	public void SaveTime (int nt) {
		now_timescale = nt;
	}
	
	public void ReturnTime (bool is_start) {
		if (is_start) {
			Time.timeScale = now_timescale;
		} else {
			now_timescale = Time.timeScale;
			Time.timeScale = 0.0f;
		}
	}

	void TimeCount () {
		nowtime = (int)Time.time - stt;

		// Example: nowtime 3725 gives h 1, m 125 / 60 = 2 and s 125 % 60 = 5, shown as "01:02:05".
		int h = nowtime / 3600;
		int m = (nowtime - h * 3600) / 60;
		int s = (nowtime - h * 3600) % 60;

		realtime = string.Format ("{0}:{1}:{2}", h.ToString ("0#"), m.ToString ("0#"), s.ToString ("0#"));
		
		timetext.text = realtime;
	}
}

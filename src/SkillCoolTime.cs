/*
 * Drains a slider from 1 to 0 over cooltime + cooladd × use_cnt seconds in scaled 0.01 s steps,
 * then shows the ready effect and hides itself. Example: 5 + 1 × 2 gives 7 s, with the slider at
 * 0.5 after 3.5 s.
 */
using UnityEngine;

public class SkillCoolTime : MonoBehaviour {
	public UISlider thissld;
	public GameObject effobj;
	public float cooltime, cooladd; // 실제 쿨타임 시간, 추가 쿨타임 시간
	float nowtime; // 시간이 흘러간 정도를 측정할 변수
	public int use_cnt;

	void OnEnable () {
		StopCoolTime ();
	}

	void OnDisable () {
		StopCoolTime ();
	}

	public void StartCoolTime () {
		InvokeRepeating ("SetCoolTime", 0, 0.01f);
	}
	
	void SetCoolTime () {
		nowtime += 0.01f;

		thissld.sliderValue = ThisSlider;
		// Reading back the value the slider holds lets the setter end the cooldown only when that
		// value is exactly 0.
		ThisSlider = thissld.sliderValue;
	}

	float ThisSlider {
		get {
			return 1.0f - (nowtime / (cooltime + (cooladd * use_cnt)));
		}
		set {
			if(value == 0.0f) {
				StopCoolTime ();
				effobj.SetActive (true);
				gameObject.SetActive (false);
			}
		}
	}

	public void StopCoolTime () {
		CancelInvoke ("SetCoolTime");
		nowtime = 0;
		thissld.sliderValue = 1.0f;
	}
}

using UnityEngine;

public class Manager_Screen : MonoBehaviour {
	public Vector2 screensize;
	float nowtimescl, sttime=1.0f;

	void Awake () {
		Screen.SetResolution ((int)screensize.x, (int)screensize.y, true); // 전체 스크린 해상도를 적용
		Screen.sleepTimeout = SleepTimeout.NeverSleep; // 사용자의 입력이 없어도 스크린이 꺼지지 않게 함
	}

	/// <summary>
	/// Saves the time scale on losing focus and restores it on return, so an existing pause stays
	/// paused.
	/// </summary>
	void OnApplicationFocus (bool on) {
		if (!on) {
			sttime = Time.timeScale;
			Time.timeScale = 0.0f;
		} else if(on) {
			Time.timeScale = sttime;
		}
	}

	void OnApplicationQuit () {
		GPGSUnityPlugin.StopPlay ();
	}
	// ---
	// 사용 목적
	// A - 모든 기기 상관없이 같은 화면 비율을 출력
	// B - 게임 실행 중 다른 창으로 넘어가 일시 정지된 상태가 되었을 때 다시 게임으로 왔을 때 timeScale 되찾기
	// ---
}

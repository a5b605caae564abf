using UnityEngine;

public class GameScore : MonoBehaviour {
	public static GameScore instance; // 타 스크립트에서 가져가서 사용하기 위한 선언

	public UILabel scotext; // 현재 점수를 나타내는 UILabel 컴포넌트 변수
	public int score; // 현재 점수를 저장하기 위한 변수 선언

	void Awake () {
		instance = FindObjectOfType (typeof(GameScore)) as GameScore;
	}

	public void Reset () {
		score = 0;
		scotext.text = "0";
	}
	/// <summary>
	/// The "#,#" format gives an empty string for zero, so a net score of 0 shows a blank label;
	/// Reset writes "0" directly for that reason.
	/// </summary>
	public void ScoreAdd (int n) {
		// 타 스크립트에서 불러 변수 값의 수치를 조정하고 출력하기 위한 함수 선언
		score += n;
		scotext.text = score.ToString ("#,#");
	}
}

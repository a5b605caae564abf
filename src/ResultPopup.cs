/*
 * Fills the result popup each time it is shown with the play time, the score and the best score,
 * and may request an ad. It also records a new best score and time-based achievements in
 * PlayerPrefs and sends them through GoogleTest.
 */
using UnityEngine;

public class ResultPopup : MonoBehaviour {
	public UILabel timetext;
	public UILabel scoretext;
	public UILabel bsttext;
	public float[] achtime;

	void OnEnable () {
		SetTime ();
		SetScore ();
		SetAdMob ();
		SendToGoogle (GameScore.instance.score, GameTime.instance.nowtime);
	}

	void SetTime () {
		timetext.text = GameTime.instance.realtime;
	}

	void SetScore () {
		if (GameScore.instance.score != 0) {
			// "#,#" formats 0 as an empty string, so zero is written out as "0" here and again for
			// the best score.
			scoretext.text = GameScore.instance.score.ToString ("#,#");
		} else {
			scoretext.text = "0";
		}
	}

	void SetAdMob () {
		if (!Manager_SetCost.instance.is_cost) {
			// Random.Range with int bounds excludes 2, so about half of results on Android request
			// an ad unless is_cost is set.
			int num = Random.Range (0, 2);
			if (num == 0) {
				if (Application.platform == RuntimePlatform.Android) {
					AdMobPlugin.CreateInterstitialsAD ("ca-app-pub-0000000000000000/0000000000");
				}
			}
		}
	}

	void SendToGoogle (int s, float t) {
		// 도전 과제 및 최고기록 체크
		if (s > PlayerPrefs.GetInt ("BestScore")) {
			PlayerPrefs.SetInt ("BestScore", s);
			GoogleTest.SubmitScore (s);
		}
		int bst = PlayerPrefs.GetInt ("BestScore");
		if (bst != 0) {
			bsttext.text = bst.ToString ("#,#");
		} else {
			bsttext.text = "0";
		}

		for (int i=0; i<5; i++) {
			// Each of five achievements unlocks once, when the survived seconds exceed achtime[i]
			// (for example 75 > 60) and its saved flag is still 0; achtime needs five entries.
			if (PlayerPrefs.GetInt ("AchieveStatus" + i.ToString ()) == 0 && t > achtime [i]) {
				PlayerPrefs.SetInt ("AchieveStatus" + i.ToString (), 1);
				GoogleTest.UnlockAchieve (i);
			}
		}
	}
}

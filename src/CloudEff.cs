using UnityEngine;

public class CloudEff : MonoBehaviour {
	public Transform thistrsf;

	public float startpos = 0.0f;
	public float movespd = 0.0f;

	Vector3 pos;
	
	void Update ( ) {
		// Stops while paused; the step also grows with game speed.
		if (Time.timeScale >= 1.0f) {
			SetPosition();
			if (thistrsf.localPosition.x < -800.0f) {
				RePosition();
			}	
		}
	} // END Update()

	// 왼쪽으로 이동하는 이펙트
	void SetPosition ( ) {
		thistrsf.localPosition -= new Vector3(movespd * Time.timeScale, 0f, 0f);
	} // END SetPosition()

	// 왼쪽끝에서 나가면 오른쪽 앞으로 순환
	void RePosition ( ) {
		float ran = Random.Range(-50.0f, 250.0f);
		thistrsf.localPosition = new Vector3(startpos, ran, thistrsf.localPosition.z);
	} // END RePosition()

} // END CLASS

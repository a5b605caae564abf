/*
 * Loops an enemy's walking or descending sprite frames in a coroutine that restarts itself.
 * MoveAniChange swaps the frame set, and DieAnimation stops the loop on a single death frame.
 */
using UnityEngine;
using System.Collections;

public class EnemyMoveAnimation : MonoBehaviour {
	public UISprite thisspr;

	public float anitime = 0f;
	public int movecnt = 0;
	public int downcnt = 0;
	public int emytype = 0;

	int fullcnt = 0;
	int anicnt = 0;

	bool ismove = false;

	void OnEnable () {
		SetMoveStatus(true);
		StartCoroutine("SpriteAnimation");
	} // END OnEnable()

	// 몬스터 애니메이션
	IEnumerator SpriteAnimation () {
		// anicnt cycles 0 through fullcnt inclusive, starting at 1 after enabling. For example,
		// with movecnt 3 the frames go 1, 2, 3, 0, 1.
		if (anicnt < fullcnt) {
			anicnt++;
		}
		else {
			anicnt = 0;
		}
		
		if (ismove) {
			// The type and frame are joined as digits; for example, type 2 and frame 3 give
			// "Emy_Side_23".
			thisspr.spriteName = "Emy_Side_" + emytype + anicnt;
		}
		else if (! ismove) {
			thisspr.spriteName = "Emy_Back_" + emytype + anicnt;
		}

		yield return new WaitForSeconds(anitime);
		StartCoroutine("SpriteAnimation");
	} // END SpriteAnimation()

	public void MoveAniChange (bool m) {
		StopCoroutine("SpriteAnimation");
		// anicnt is not reset here. If it is already at or past the new fullcnt, the next frame
		// wraps to 0.
		SetMoveStatus(m);
		StartCoroutine("SpriteAnimation");
	} // END MoveAniChange()

	public void DieAnimation () {
		StopCoroutine("SpriteAnimation");
		thisspr.spriteName = "Emy_Die_" + emytype;
	} // END DieAnimation()

	void SetMoveStatus (bool m) {
		ismove = m;
		if (ismove) {
			fullcnt = movecnt;
		}
		else {
			fullcnt = downcnt;
		}
	} // END SetMoveStatus()
} // END CLASS

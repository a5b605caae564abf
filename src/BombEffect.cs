/*
 * Switches on the thistrsf entries one by one, each after a random 0 to 0.1 second gap, then
 * destroys this object a second after the last; the array needs at least one entry.
 */
using UnityEngine;
using System.Collections;

public class BombEffect : MonoBehaviour {

	public Transform[] thistrsf;

	int cnt = 0;

	void Start () {
		StartCoroutine (StartBombEff (0f));
	}
	
	IEnumerator StartBombEff(float c) {

		thistrsf[cnt].gameObject.SetActive (true);

		yield return new WaitForSeconds (c);
		cnt++;

		if (cnt < thistrsf.Length) {

			float randtime = Random.Range(0f, 0.1f);

			StartCoroutine (StartBombEff (randtime));
		} else {
			Destroy(gameObject, 1f);
		}
	}
}

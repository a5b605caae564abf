/*
 * Plays a coin reward animation and then destroys itself. The coin rises and spins, then heads
 * back down at twice the speed. It is then replaced by a "+gold G" label that drifts up and fades.
 * Two timer coroutines move cur_status through its three stages. Update applies the per-frame
 * motion for the current stage while timeScale is at least 1.
 */
using UnityEngine;
using System.Collections;

public class EnemyGoldEffect : MonoBehaviour {
	public float rotspd = 0f;
	public float yposspd = 0f;
	public float gtspd = 0f;
	public float alpspd = 0f;
	public float anitime = 0f;

	public int gold = 0;

	UISprite goldspr;
	UILabel goldtext;

	enum STATUS {
		IS_GOLD = 0,
		IS_YPOS,
		IS_ALP,
	}

	STATUS cur_status;

	void Start () {
		SetObject();
		StartCoroutine(GoldSpriteTimer());
	} // END Start()

	void SetObject () {
		goldspr = transform.FindChild("ui - gold").GetComponent<UISprite>();
		goldtext = transform.FindChild("text - getgold").GetComponent<UILabel>();
		cur_status = STATUS.IS_GOLD;
	} // END SetObject()

	void Update () {
		if (Time.timeScale >= 1.0f) {
			switch (cur_status) {
			    case STATUS.IS_GOLD:
					SetGoldSprite();
					break;
				case STATUS.IS_YPOS:
					SetGoldText();
					break;
				case STATUS.IS_ALP:
					SetAlphaGoldText();
					break;
			} // END switch
		}
	} // END Update()

	IEnumerator GoldSpriteTimer ( ) {
		yield return new WaitForSeconds(anitime);
		// Negating and doubling the step reverses the coin at twice the speed; for example,
		// yposspd 2 becomes -4. Waiting half of anitime then roughly brings it back to where it
		// started.
		yposspd *= -2f;
		yield return new WaitForSeconds(anitime / 2f);
		StartCoroutine("GoldTextTimer");
	} // END GoldSpriteTimer()

	void SetGoldSprite ( ) {
		goldspr.transform.localPosition += new Vector3(0f, yposspd, 0f);
		goldspr.transform.eulerAngles += new Vector3(0f, rotspd, 0f);
	} // END SetGoldSprite()

	IEnumerator GoldTextTimer ( ) {
		cur_status = STATUS.IS_YPOS;
		// The coin sprite is destroyed here, so SetGoldSprite must not run afterwards. Setting
		// cur_status first ensures Update switches to moving the text.
		Destroy(goldspr.gameObject);
		goldtext.gameObject.SetActive(true);
		goldtext.text = "+" + gold + "G";
		yield return new WaitForSeconds(anitime);
		cur_status = STATUS.IS_ALP;
	} // END GoldTextTimer()

	void SetGoldText () {
		goldtext.transform.localPosition += new Vector3(0f, gtspd, 0f);
	} // END SetGoldText()

	// 알파값 조절
	void SetAlphaGoldText ( ) {
		// alpspd is removed every frame the stage runs, and the whole effect is destroyed once
		// alpha drops below 0.
		goldtext.alpha -= alpspd;
		if (goldtext.alpha < 0f)
			Destroy(gameObject);
	} // END SetAlphaGoldText()
} // END CLASS

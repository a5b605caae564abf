/*
 * A shop button that buys a skill level or a single use with gold. A tap counts only if both press
 * and release hit its collider; BtnEvent then charges the gold, and UpgradeLevel updates the texts
 * and applies the effect for the skill's type. The cost is price[level] plus usecnt × useadd.
 * Types 3 and 4 start a cooldown through SkillCoolTime, and SkillUsableEffect later clears iscool.
 */
using UnityEngine;

public class SkillBtn : Manager_Btn {
	public CharAttack cacom;
	public SkillCoolTime sctcom;
	public GameObject sldobj;

	[HideInInspector]
	public Collider boxcol;
	[HideInInspector]
	public UILabel leveltext, pricetext;
	public UISprite blackspr;

	public int[] price;
	public int level;
	public int type; // 0 - 파워, 1 - 속도, 2 - 획득, 3 - 체력, 4 - 폭탄
	public int usetype; // 0 - lv, 1 - art;
	public int useadd; // 반복 사용시 증가하는 소모량
	public int usecnt; // 사용한 횟수
	public bool iscool; // 쓰고 나서 쿨타임 여부를 체크
	bool use;

	public void Reset () {
		level = 0;
		usecnt = 0;
		iscool = false;
		SetLevelText (0);
		CheckLevel ();
		SetPriceText ();
		CheckPurchasable ();
		if (usetype == 1) {
			sldobj.gameObject.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// Press sets use; release calls BtnEvent only if it also lands on this button, so
			// dragging off the button cancels the tap.
			MouseEvent (gameObject, On_ButtonDown, Input.mousePosition);
		} else if (Input.GetMouseButtonUp (0) && use) {
			if (use) {
				MouseEvent (gameObject, BtnEvent, Input.mousePosition);
			}
			use = false;
		}
	}

	void On_ButtonDown () {
		use = true;
	}

	void BtnEvent () {
		// Gold is not checked here: CheckPurchasable disables the collider of a button the player
		// cannot afford, so the raycast never reaches it.
		if (level < price.Length) {
			if(usetype == 1) {
				usecnt++;
			}
			if (type != 3) {
				// For usetype 1, usecnt is raised first, so this charges the price shown before
				// the tap. Example: price[0] 100 and useadd 50 cost 100 on the first use, then
				// 150.
				GameGold.instance.GoldAdd (-(price [level] + ((usecnt - 1) * useadd)));
				UpgradeLevel ();
			} else if (type == 3 && CheckHealth ()) {
				GameGold.instance.GoldAdd (-(price [level] + ((usecnt - 1) * useadd)));
				UpgradeLevel ();
			}
		}
	}

	public void CheckPurchasable () {
		if (level < price.Length && !iscool) {
			if (price [level] + (usecnt * useadd) <= GameGold.instance.realgold) {
				blackspr.gameObject.SetActive (false);
				boxcol.enabled = true;
			} else {
				blackspr.gameObject.SetActive (true);
				boxcol.enabled = false;
			}

			// The health item also needs missing health, besides the gold.
			if (type == 3) {
				boxcol.enabled = boxcol.enabled && CheckHealth ();
			}
		}
	}

	void UpgradeLevel () {
		Manager_EFF.instance.SoundPlay (2);

		// Level rises before the checks so that reaching price.Length shows "Max Level!". UseSkill
		// runs after CheckPurchasable so its collider disable is kept.
		SetLevelText (1);
		CheckLevel ();
		SetPriceText ();
		CheckPurchasable ();

		switch (type) {
		case 0:
			cacom.AttackDmgUpgrade ();
			break;
		case 1:
			cacom.SetAttackTime ();
			break;
		case 2:
			GameGold.instance.AddGetGold ();
			break;
		case 3:
			CharHealth.instance.HealthCount (1);
			UseSkill ();
			break;
		case 4:
			cacom.Bomb ();
			UseSkill ();
			break;
		}
	}

	void UseSkill () {
		// 스킬 쓰로틀 쓰는 함수
		iscool = true;
		boxcol.enabled = false;
		sldobj.gameObject.SetActive (true);
		sctcom.use_cnt = usecnt;
		sctcom.StartCoolTime ();
	}

	void SetLevelText (int u) {
		if (usetype == 0) {
			level += u;
			leveltext.text = "Lv." + level.ToString ("0#");
		}
	}

	void SetPriceText () {
		if (level < price.Length) {
			pricetext.text = (price [level] + (usecnt * useadd)).ToString () + " G";
		}
	}

	void CheckLevel () {
		if (level >= price.Length) {
			boxcol.enabled = false;
			pricetext.text = "Max Level!";
			blackspr.gameObject.SetActive (false);
		}
	}

	public bool CheckHealth () {
		if(CharHealth.instance.hp < CharHealth.instance.fullhp) {
			return true;
		}
		return false;
	}
}

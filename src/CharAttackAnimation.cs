/*
 * Steps the character's attack frames in a coroutine that restarts itself, and calls CharAttack's
 * spawn methods on a fixed frame. AttackAnimation picks normal or bomb mode and sets the frame
 * count. After the last frame the coroutine calls CharAttack.Attack, which starts a new normal
 * cycle, so attacks loop until Reset stops the chain.
 */
using UnityEngine;
using System.Collections;

public class CharAttackAnimation : MonoBehaviour {
	delegate void Event_Del();

	public int fullcnt = 0;

	CharAttack cacom;
	UISprite thisspr;

	int anicnt = 0;

	public enum STATUS {
		IS_ATTACK = 0,
		IS_BOMB
	}

	STATUS cur_status;

	void OnEnable () {
		SetObject();
	} // END OnEnable()

	// 오브젝트 할당
	void SetObject () {
		thisspr = transform.FindChild("ui - char").GetComponent<UISprite>();
		cacom = GetComponent<CharAttack>();
	} // END SetObject() 

	public void Reset () {
		StopCoroutine("AttackAni");
		thisspr.spriteName = "Char_Att_00";
	} // END Reset()

	public void AttackAnimation (bool att, float ac, int f) {
		cur_status = att_status(att);
		anicnt = 0;
		fullcnt = f;
		StopCoroutine("AttackAni");
		// The total time ac is split over f+1 frames, numbered 0 through f. For example, ac 1.2
		// with f 3 waits 0.3 s before each of four frames.
		StartCoroutine("AttackAni", ac / (f + 1));
	} // END AttackAnimation()

	STATUS att_status (bool is_att) {
		if (is_att) {
			return STATUS.IS_ATTACK;
		}
		else {
			return STATUS.IS_BOMB;
		}
	}

	// 공격 애니메이션
	IEnumerator AttackAni (float ac) {
		yield return new WaitForSeconds(ac);
		switch (cur_status) {
		    case STATUS.IS_ATTACK:
				attackani_sub(anicnt, "Char_Att_0" + anicnt.ToString(), 1, cacom.BananaAttack);
				break;
			case STATUS.IS_BOMB:
				attackani_sub(anicnt, "Char_Spe_0" + anicnt.ToString(), 7, cacom.BombAttack);
				break;
		}

		// Each frame starts the next run by name, which is why StopCoroutine("AttackAni") in Reset
		// and AttackAnimation can cut the chain.
		if (anicnt < fullcnt) {
			anicnt++;
			StartCoroutine("AttackAni", ac);
		}
		else {
			cur_status = STATUS.IS_ATTACK;
			cacom.Attack();
		}
	} // END AttackAni()

	void attackani_sub (int ac, string sprn, int effnum, Event_Del del) {
		thisspr.spriteName = sprn;
		// Frame 0 plays the sound and frame 2 fires the spawn delegate; all other frames only swap
		// the sprite.
		if(ac == 0) {
			Manager_EFF.instance.SoundPlay(effnum);
		}

		else if(ac == 2) {
			del();
		}
	}
} // END CLASS

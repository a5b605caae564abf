using UnityEngine;

public class CharHealth : MonoBehaviour {
	public static CharHealth instance;
	
	public UISprite hpicon;
	public UISprite hgback;
	public UISlider hpgage;
	public UILabel hptext;

	public int hp = 0;
	public float fullhp = 0;
	public float colspd = 0f;

	public enum STATUS {
		IS_DANGER = 0,
		IS_NOTDANGER,
		IS_DIE
	}

	STATUS cur_status;

	void Awake ( ) {
		instance = FindObjectOfType(typeof(CharHealth)) as CharHealth;
	} // END Awake()

	void Update ( ) {
		// The flashing runs only at normal speed or faster, so it stops while the game is paused.
		if (Time.timeScale >= 1.0f && cur_status == STATUS.IS_DANGER) {
			SetDanger();
		}
	} // END Update()

	public void Reset ( ) {
		hp = CharStatusManager.instance.c_hp;
		fullhp = hp;
		hpicon.alpha = 1f;
		cur_status = STATUS.IS_NOTDANGER;
		HealthCount(0);
	} // END Reset()

	// hp체력 변동
	public void HealthCount (int n) {
		if (cur_status != STATUS.IS_DIE) {
			hp += n;
			// HP is clamped at 0 before the bar and label are shown.
			if (hp < 0) hp = 0;
			SetIcon("Banana" + (hp - 1).ToString());
			SetTextGage();
			if (hp <= 0) {
				hpicon.alpha = 0f;
				Manager_EFF.instance.SoundPlay(9);
				Manager_BGM.instance.VolumeControl(0f);
				GameManager.instance.GameOver();
				cur_status = STATUS.IS_DIE;
			}
			else if (hp == 1) {
				cur_status = STATUS.IS_DANGER;
			}
			else if (hp > 1) {
				cur_status = STATUS.IS_NOTDANGER;
				SetNotDanger();
			}
		}
	} // END HealthCount()

	// 위기 상태일 때
	void SetDanger ( ) {
		hgback.color += new Color(1f, colspd, colspd);
		ThisColor = hgback.color;
	} // END SetDanger();

	// 위기 상태가 아닐 때
	void SetNotDanger ( ) {
		cur_status = STATUS.IS_NOTDANGER;
		colspd = Mathf.Abs(colspd);
		hgback.color = new Color(1f, 1f, 1f);
	} // END SetNotDanger()

	// 위기 배경색 계산
	Color ThisColor {
		set {
			if (value.g > 1f || value.g < 0f) {
				colspd *= -1f;
			}
		}
	} // END ThisColor()

	// 아이콘 교체
	void SetIcon (string sprn) {
		hpicon.spriteName = sprn;
	} // END SetIcon()

	// 체력바와 체력텍스트 수정
	void SetTextGage ( ) {
		// fullhp is a float so this divides as a fraction; for example, 2 / 4f gives 0.5.
		hpgage.sliderValue = hp / fullhp;
		hptext.text = hp + "/" + fullhp;
	} // END SetTextGage()
} // END CLASS

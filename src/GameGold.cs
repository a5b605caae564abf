using UnityEngine;

public class GameGold : MonoBehaviour {
	public static GameGold instance;
		
	public UILabel goldtext;

	public float addgold = 1.0f;

	public int realgold = 0;
	public int startgold = 0;
	
	int gtog = 0;
	int gold = 0;

	bool is_inc = true;

	public GameObject[] obj;

	enum STATUS {
		IS_NORMAL = 0,
		IS_EFF
	}

	STATUS cur_status;

	void Awake ( ) {
		instance = FindObjectOfType(typeof(GameGold)) as GameGold;
		if (Application.platform == RuntimePlatform.Android) {
			startgold = 0;
		}
	} // END Awake()
	
	/// <summary>
	/// Animates the shown gold toward realgold in steps of gtog per frame while the game runs.
	/// </summary>
	void Update ( ) {
		if (Time.timeScale >= 1.0f) {
			switch(cur_status) {
			    case STATUS.IS_EFF:
					gold += ThisToGold;
					ThisToGold = gold;
					SetGoldText (gold);
					break;
			}
		}
	} // END Update()
	
	public void Reset ( ) {
		gold = startgold;
		realgold = gold;
		addgold = 1.0f;
		GoldAdd(0);
	} // END Reset()

	public void AddGetGold ( ) {
		addgold += CharStatusManager.instance.c_gold;
	} // END AddGetGold()
	
	/// <summary>
	/// Earned gold is multiplied by addgold, while spent gold is not. Purchasable buttons are
	/// rechecked after every change.
	/// </summary>
	public void GoldAdd (int n) {
		if (n != 0) {
			// 골드 증감 있으면 이펙트 작동
			if(n > 0) {
				is_inc = true;
				AddGoldEff((int)(n * addgold));
			}
			else {
				is_inc = false;
				AddGoldEff(n);
			}
		}
		SetGoldText(gold);
		SkillCheck();
	} // END GoldAdd()
	
	/// <summary>
	/// If a count is already running, it first jumps to that target so the amounts add up. The step
	/// is 1/50 of the change; for example, 120 gives a step of 2. A change under 50 counts by 1.
	/// </summary>
	void AddGoldEff (int to) {
		if (cur_status == STATUS.IS_EFF) {
			gold = realgold;
		}
		gtog = to / 50;
		if (gtog == 0) gtog = is_inc ? 1 : -1;
		realgold = gold + to;
		cur_status = STATUS.IS_EFF;
	} // END AddGoldEff()
	
	int ThisToGold {
		get {
			return gtog;
		}
		set {
			// The count stops once it reaches or passes the target in the current direction.
			if (is_inc && value >= realgold || ! is_inc && value <= realgold) {
				gold = realgold;
				cur_status = STATUS.IS_NORMAL;
			}
		}
	} // END ThisToGold()

	/// <summary>
	/// Zero or less shows "0", because the "#,#" format would give an empty string for 0.
	/// </summary>
	void SetGoldText (int n_gold) {
		if (n_gold > 0) {
			goldtext.text = n_gold.ToString("#,#");
		}
		else {
			goldtext.text = "0";
		}
	} // END SetGoldText()

	void SkillCheck() {
		foreach (GameObject btn in obj) {
			btn.GetComponent<SkillBtn>().CheckPurchasable();
		}
	}
} // END CLASS

/*
 * Removed at start when Manager_SetCost reports is_cost; otherwise a completed click opens a
 * market listing through Application.OpenURL.
 */
using UnityEngine;

public class Btn_Premium : Manager_Btn{
	
	bool use = false;

	void Start() {
		if (Manager_SetCost.instance.is_cost) {
			Destroy(gameObject);
		}
	}

	void Update () {
		
		if(Input.GetMouseButtonDown(0)) {
			MouseEvent(gameObject, On_ButtonDown, Input.mousePosition);
		} else if(Input.GetMouseButtonUp(0) && use) {
			if(use){
				MouseEvent(gameObject, BtnEvent, Input.mousePosition);
			}
			use = false;
		}
	}
	
	void On_ButtonDown() {
		use = true;
	}
	
	void BtnEvent() {
		Application.OpenURL ("market://details?id=com.VALDELIN.MonkeyPre");
	}
}

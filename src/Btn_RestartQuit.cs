/*
 * Uses the same press and release handling as the popup button, but the release closes a
 * PopupAnimation. Type 0 first calls GameStartWait and closes with pacom.ReturnTime as the
 * callback. Any other type closes with GameQuit as the callback.
 */
using UnityEngine;

public class Btn_RestartQuit : Manager_Btn {
	public PopupAnimation pacom;  

	public int type = 0;

	bool use = false;

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			MouseEvent(gameObject, On_ButtonDown, Input.mousePosition);
		}
		else if (Input.GetMouseButtonUp(0) && use) {
			if (use) {
				MouseEvent(gameObject, BtnEvent, Input.mousePosition);
			}
			
			use = false;
		}
	} // END Update()
	
	void On_ButtonDown() {
		use = true;
	} // END On_ButtonDown()
	
	void BtnEvent() {
		Manager_EFF.instance.SoundPlay(0);
		if (type == 0) {
			GameManager.instance.GameStartWait();
			// The method group is passed, so ReturnTime is not called here but handed to SetClose.
			pacom.SetClose(pacom.ReturnTime);
		}
		else {
			pacom.SetClose(GameManager.instance.GameQuit);
		}
	} // END BtnEvent()	
} // END CLASS

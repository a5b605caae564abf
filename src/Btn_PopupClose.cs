/*
 * A completed click plays a sound and closes pacom, passing ReturnTime for type 0, QuitGame for
 * type 1 or no callback for type 2; any other type only plays the sound.
 */
using UnityEngine;

public class Btn_PopupClose : Manager_Btn{

	public PopupAnimation pacom;

	public int type;

	bool use = false;
	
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

		Manager_EFF.instance.SoundPlay (0);

		if (type == 0) {
			pacom.SetClose(pacom.ReturnTime);
		} else if (type == 1) {
			pacom.SetClose(pacom.QuitGame);
		} else if (type == 2) {
			pacom.SetClose(null);
		}
	}
}

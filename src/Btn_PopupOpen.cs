/*
 * A button that opens a popup when a press is followed by a release. On a left-button press,
 * Update passes On_ButtonDown to the inherited MouseEvent, which may set use. A later release
 * while use is set passes BtnEvent the same way and then clears use, whatever MouseEvent did.
 * BtnEvent plays sound 0 and shows the popup.
 */
using UnityEngine;

public class Btn_PopupOpen : Manager_Btn {
	public Transform popup;

	bool use = false;

	public int type = 0;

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
		popup.gameObject.SetActive(true);
		// Type 0 also calls GameTime.ReturnTime(false). Any exception it throws is swallowed, so
		// the popup still opens.
		if (type == 0) {
			try {
				GameTime.instance.ReturnTime(false);
			}
			catch {}
		}
	} // END BtnEvent()
} // END CLASS

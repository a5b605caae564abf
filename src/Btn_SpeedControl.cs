/*
 * A speed toggle that switches Time.timeScale between 1 and 2 on each press and release. It
 * records the value with GameTime.SaveTime and shows the matching sprite. Enabling it resets the
 * speed to 1.
 */
using UnityEngine;

public class Btn_SpeedControl : Manager_Btn {
	public UISprite thisspr;

	bool use = false;

	public int spd = 1;

	void Awake() {
		if (! Manager_SetCost.instance.is_cost) {
			Destroy(gameObject);
		}
	} // END Awake()

	void OnEnable() {
		spd = 1;
		Time.timeScale = spd;
		GameTime.instance.SaveTime(spd);
		thisspr.spriteName = "btn - x" + spd.ToString();
	} // END OnEnable()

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
		// Doubling below 2 and resetting otherwise cycles 1, 2, 1. At 1 spd becomes 2 and the
		// sprite name is built as "btn - x2"; at 2 it goes back to 1.
		if (spd < 2) {
			spd *= 2;
		}
		else {
			spd = 1;
		}

		Time.timeScale = spd;
		GameTime.instance.SaveTime(spd);
		thisspr.spriteName = "btn - x" + spd.ToString();
	} // END BtnEvent()
} // END CLASS

/*
 * On a completed click, shows leaderboards when type is 0 and achievements otherwise through
 * GPGSUnityPlugin, but only after GoogleLogin's sign-in attempt succeeded; otherwise it retries
 * the login.
 */
using UnityEngine;

public class Btn_GotoGoogle : Manager_Btn {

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

		if (GoogleLogin.is_use) {

			if(type == 0) {
				GPGSUnityPlugin.ShowLeaderboards();
			} else {
				GPGSUnityPlugin.ShowAchievements();
			}




		} else {
			GoogleLogin.TryLogin(); 
		}
	}
}

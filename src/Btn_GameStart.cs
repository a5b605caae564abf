/*
 * A press followed by a release, each routed through Manager_Btn's MouseEvent, plays a sound,
 * swaps the main panel for the game panel and asks GameManager to begin its start wait.
 */
using UnityEngine;

public class Btn_GameStart : Manager_Btn {

	public GameObject mainpanel;
	public GameObject gamepanel;
	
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

		mainpanel.SetActive (false);
		gamepanel.SetActive (true);
		GameManager.instance.GameStartWait ();
	}
}

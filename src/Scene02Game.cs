using UnityEngine;

public class Scene02Game : MonoBehaviour {
	public Transform popup;

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// A timeScale below 1 is treated as already paused, so the pause popup cannot be
			// opened twice.
			if (Time.timeScale >= 1.0f) {
				Manager_EFF.instance.SoundPlay (0);
				popup.gameObject.SetActive (true);
				// After the popup opens, since its speed button's OnEnable sets the time scale.
				Time.timeScale = 0.0f;
			}
		}
	}
}

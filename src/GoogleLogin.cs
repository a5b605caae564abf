/*
 * Attempts a sign-in on Awake and on demand. is_use becomes true only when the Android call
 * sequence throws nothing, and other platforms leave it untouched.
 */
using UnityEngine;

public class GoogleLogin : MonoBehaviour {

	public static bool is_use;

	void Awake() {

		TryLogin ();
	}

	public static void TryLogin() {

		if (Application.platform == RuntimePlatform.Android) {
			try {

				GPGSUnityPlugin.EnableDebugLog(true);
				GPGSUnityPlugin.StartPlay(true);

				GPGSUnityPlugin.StartConnections();
				GPGSUnityPlugin.BeginUserInitiatedSignIn();
				is_use = true;
			}
			catch (System.Exception) {

				is_use = false;
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Sends the score to the game's leaderboard and unlocks achievement i of five, while signed in.
/// </summary>
public class GoogleTest {
	static string board = "CgkI0000000000EAIQAA";
	static string[] achieve = {"CgkI0000000000EAIQAB", "CgkI0000000000EAIQAC", "CgkI0000000000EAIQAD", "CgkI0000000000EAIQAE", "CgkI0000000000EAIQAF"};

	public static void SubmitScore (int score) {
		if (GoogleLogin.is_use) {
			GPGSUnityPlugin.SubmitScore (board, score);
		}
	}

	public static void UnlockAchieve (int i) {
		if (GoogleLogin.is_use) {
			GPGSUnityPlugin.UnlockAchievement (achieve [i]);
		}
	}
}

// Stand-in for the Play Games sign-in plugin: each call prints what was asked and none throws.
using System;

public static class GPGSUnityPlugin {
	static void Say (string what) { Console.WriteLine("[play games] " + what); }

	public static void EnableDebugLog (bool on) { Say("debug log " + on); }
	public static void StartPlay (bool on) { Say("start"); }
	public static void StartConnections () { Say("connect"); }
	public static void BeginUserInitiatedSignIn () { Say("sign-in"); }
	public static void ShowLeaderboards () { Say("leaderboard shown"); }
	public static void ShowAchievements () { Say("achievements shown"); }
	public static void SubmitScore (string board, long score) { Say("score " + score + " submitted to " + board); }
	public static void UnlockAchievement (string id) { Say("achievement " + id + " unlocked"); }
	public static void StopPlay () { Say("stop"); }
}

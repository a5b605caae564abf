// Stand-in for the AdMob plugin: it prints that an interstitial ad was asked for.
using System;

public static class AdMobPlugin {
	public static void CreateInterstitialsAD (string unit) { Console.WriteLine("[ad] interstitial asked for " + unit); }
}

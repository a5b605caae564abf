using UnityEngine;
using Xunit;

// One short test for each job in the game's list.
public class JobTests : Play {
	[Fact]
	public void Launch_ShowsIntroThenMainMenu () {
		Player.Start(false);
		Assert.True(Shown("Title"));
		Player.Wait(2.5f);
		Assert.False(Shown("Title"));
		Assert.True(Shown("Btn - Start"));
		Assert.Contains("[music] main", Said);
		Assert.Contains("[play games] sign-in", Said);
		Assert.Contains("[ad] interstitial", Said);
	}
}

using UnityEngine;
using Xunit;

// One short test for each job in the game's list, in its order.
public class JobTests : Play {
	[Fact]
	public void Launch_ShowsIntroThenMainMenu () {
		Player.Start(false);
		Assert.True(Shown("Title"));
		// 2.5 s is past the intro's start_t of 2 s.
		Player.Wait(2.5f);
		Assert.False(Shown("Title"));
		Assert.True(Shown("Btn - Start"));
		Assert.Contains("[music] main", Said);
		Assert.Contains("[play games] sign-in", Said);
		Assert.Contains("[ad] interstitial", Said);
	}

	[Fact]
	public void StartGame_ReadyGoThenClockWavesAndAttacks () {
		Launch();
		Player.Tap("Btn - Start");
		Assert.Equal("ready", Find<UISprite>("Wait Sprite").spriteName);
		Assert.Equal("00:00:00", Text("Time"));
		Player.Wait(3.5f);
		Assert.Contains("[sound] go", Said);
		Player.Wait(2f);
		Assert.NotEqual("00:00:00", Text("Time"));
		Assert.Equal("WAVE 1", Text("Wave"));
		Assert.True(Shown("Arrow"));
	}

	[Fact]
	public void Drag_MovesCharacterWithinItsRange () {
		StartGame();
		// Drag takes screen pixels, so 300 - 240 = 60 in UI units. 480 and 0 land at 175 and -125,
		// the ends of the character's range.
		Player.Drag("CharObj", 300f);
		Assert.Equal(60f, Y("CharObj"), 1);
		Player.Drag("CharObj", 480f);
		Assert.Equal(175f, Y("CharObj"));
		Player.Drag("CharObj", 0f);
		Assert.Equal(-125f, Y("CharObj"));
	}

	[Fact]
	public void Arrows_KillEnemiesForScoreGoldAndGoldEffect () {
		StartGame();
		WaitFor(() => GameScore.instance.score > 0, 15f);
		Assert.Equal("10", Text("Score"));
		Assert.Equal("Emy_Die_0", Find<EnemyMoveAnimation>("Enemy_00").thisspr.spriteName);
		WaitFor(() => Shown("text - getgold"), 2f);
		Assert.Equal("+20G", Text("text - getgold"));
		WaitFor(() => Text("Gold") == "20", 2f);
		Assert.Equal(20, GameGold.instance.realgold);
	}

	[Fact]
	public void Waves_ShowNumberAndAddAnEnemyTypeAfterRest () {
		StartGame();
		// Raised so the character lasts through two waves.
		Find<CharStatusManager>("Managers").c_hp = 100;
		Assert.Equal("WAVE 1", Text("Wave"));
		WaitFor(() => Shown("Enemy_00"), 5f);
		// About 5 + 27 s stays inside wavetime 30, so no second enemy type yet. After the 10 s
		// rest, WAVE 2 brings it.
		Player.Wait(27f);
		Assert.False(Shown("Enemy_01"));
		Assert.False(Shown("Wave"));
		WaitFor(() => Shown("Wave"), 11f);
		Assert.Equal("WAVE 2", Text("Wave"));
		WaitFor(() => Shown("Enemy_01"), 7f);
	}

	[Fact]
	public void Enemies_DropLandWalkOnAndHitTheBananas () {
		StartGame();
		Player.Drag("CharObj", 0f);
		WaitFor(() => Shown("Enemy_00"), 5f);
		Transform e = GameObject.Find("Enemy_00").transform;
		UISprite spr = e.GetComponent<EnemyMovement>().thisspr;
		float x = e.localPosition.x;
		Player.Wait(1f);
		Assert.True(e.localPosition.x < x);
		WaitFor(() => spr.spriteName.StartsWith("Emy_Back_"), 15f);
		x = e.localPosition.x;
		WaitFor(() => spr.spriteName.StartsWith("Emy_Side_"), 5f);
		// -80 is the height of the move points and of Respawn Down.
		Assert.Equal(-80f, e.localPosition.y, 1);
		Assert.InRange(e.localPosition.x, x - 2f, x);
		WaitFor(() => Text("HP Text") == "4/5", 15f);
		Assert.Contains("[phone] vibrates", Said);
	}

	[Fact]
	public void Health_ShowsIconBarLabelFlashesAtOneAndEndsAtZero () {
		StartGame();
		Assert.Equal("Banana4", Find<UISprite>("HP Icon").spriteName);
		Assert.Equal("5/5", Text("HP Text"));
		Player.Drag("CharObj", 0f);
		WaitFor(() => CharHealth.instance.hp == 1, 150f);
		Assert.Equal("Banana0", Find<UISprite>("HP Icon").spriteName);
		// One of c_hp 5 gives 1/5 = 0.2.
		Assert.Equal(0.2f, Find<UISlider>("HP Bar").sliderValue, 3);
		float g = Find<UISprite>("HP Back").color.g;
		Player.Wait(0.1f);
		// The back's colour keeps changing while hp is 1.
		Assert.NotEqual(g, Find<UISprite>("HP Back").color.g);
		WaitFor(() => CharHealth.instance.hp == 0, 60f);
		Assert.Equal("over", Find<UISprite>("Wait Sprite").spriteName);
		Assert.Contains("[sound] over", Said);
	}

	[Fact]
	public void Gold_CountsToTotalAndLightsAffordableSkills () {
		StartGame();
		SkillBtn power = Find<SkillBtn>("Btn - Power");
		Assert.True(power.blackspr.gameObject.activeSelf);
		Assert.False(power.boxcol.enabled);
		// Power's first price is 40, so 20 gold leaves it dark. Speed's first price is 50, so 40
		// gold still leaves Speed dark.
		WaitFor(() => Text("Gold") == "20", 15f);
		Assert.True(power.blackspr.gameObject.activeSelf);
		WaitFor(() => Text("Gold") == "40", 15f);
		Assert.False(power.blackspr.gameObject.activeSelf);
		Assert.True(power.boxcol.enabled);
		Assert.True(Find<SkillBtn>("Btn - Speed").blackspr.gameObject.activeSelf);
	}

	[Fact]
	public void Skills_LevelUpAndThrowTheBombThatHurtsEveryEnemy () {
		StartGame();
		GameGold.instance.GoldAdd(200);
		Player.Wait(2f);
		// Level 1 costs 40, and the next price shown becomes 80.
		Player.Tap("Btn - Power");
		Assert.Equal("Lv.01", Find<SkillBtn>("Btn - Power").leveltext.text);
		Assert.Equal("80 G", Find<SkillBtn>("Btn - Power").pricetext.text);
		Assert.Equal(2f, Find<CharAttack>("CharObj").attdmg);
		WaitFor(() => Shown("Enemy_00"), 5f);
		EnemyHealth eh = Find<EnemyHealth>("Enemy_00");
		int hp = eh.health, gold = GameGold.instance.realgold;
		// The Bomb's single price is 80, and the bomb's attdmg is 5.
		Player.Tap("Btn - Bomb");
		Assert.Equal(gold - 80, GameGold.instance.realgold);
		Assert.True(Shown("Cool"));
		WaitFor(() => Shown("Explosion"), 5f);
		Assert.Contains("[sound] bomb", Said);
		Assert.True(eh.health <= hp - 5);
	}

	[Fact]
	public void Pause_ByButtonOrBackKeyAndResume () {
		StartGame();
		Player.Tap("Btn - Pause");
		Assert.Equal(0f, Time.timeScale);
		Player.Wait(1f);
		Player.Tap("Btn - Resume");
		Player.Wait(1f);
		Assert.False(Shown("Popup - Pause"));
		Assert.Equal(1f, Time.timeScale);
		Player.Key();
		Assert.True(Shown("Popup - Pause"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Switches_TurnEffectsMusicAndVibrationOffAcrossRuns () {
		StartGame();
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Player.Tap("Btn - Effects");
		Player.Tap("Btn - Music");
		Player.Tap("Btn - Vibration");
		Assert.False(Find<UISprite>("Check - Effects").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("VibeUsable"));
		int said = Said.Length;
		// A new run keeps the switches, so no music may be logged after it.
		Player.Start(false);
		Assert.DoesNotContain("[music]", Said.Substring(said));
		Player.Wait(2.5f);
		said = Said.Length;
		Player.Tap("Btn - Start");
		Player.Wait(3.5f);
		Assert.DoesNotContain("[sound]", Said.Substring(said));
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Assert.False(Find<UISprite>("Check - Music").enabled);
	}

	[Fact]
	public void Restart_FromPauseAndResultAndBackToMainMenu () {
		StartGame();
		WaitFor(() => GameScore.instance.score > 0, 15f);
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Player.Tap("Btn - Restart");
		Player.Wait(1f);
		Assert.Equal("0", Text("Score"));
		Assert.Equal("ready", Find<UISprite>("Wait Sprite").spriteName);
		Player.Wait(3f);
		Assert.Equal(1f, Time.timeScale);
		WaitFor(() => Shown("Popup - Result"), 200f);
		Player.Wait(1f);
		Player.Tap("Btn - Again");
		Player.Wait(4f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("Popup - Result"));
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Player.Tap("Btn - Menu");
		Player.Wait(1f);
		Assert.True(Shown("Btn - Start"));
		Assert.False(Shown("Panel - Game"));
		Assert.EndsWith("[music] main volume 1", Said.Trim());
	}

	[Fact]
	public void GameOver_ShowsResultSubmitsBestAndUnlocksByPlayTime () {
		StartGame();
		WaitFor(() => Shown("Popup - Result"), 200f);
		int score = GameScore.instance.score, t = GameTime.instance.nowtime;
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(GameTime.instance.realtime, Text("Result Time"));
		// "#,#" gives an empty string for 0, which matches the empty text the result labels start
		// with.
		Assert.Equal(score.ToString("#,#"), Text("Result Score"));
		Assert.Equal(score.ToString("#,#"), Text("Result Best"));
		Assert.Contains("[play games] score " + score + " submitted", Said);
		float[] ach = Find<ResultPopup>("Popup - Result").achtime;
		for (int i = 0; i < 5; i++) {
			// An achievement counts only when the play time is strictly past its threshold in
			// achtime.
			Assert.Equal(t > ach[i] ? 1 : 0, PlayerPrefs.GetInt("AchieveStatus" + i));
		}
		Player.Start(false);
		Player.Wait(2.5f);
		Player.Tap("Btn - Start");
		WaitFor(() => Shown("Popup - Result"), 200f);
		Assert.Equal(System.Math.Max(score, GameScore.instance.score).ToString("#,#"), Text("Result Best"));
	}

	[Fact]
	public void Premium_HasSpeedButtonNoLinkNoAds_FreeHasNoSpeedButton () {
		StartGame(true);
		Assert.False(Shown("Btn - Premium"));
		Assert.DoesNotContain("[ad]", Said);
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Player.Tap("Btn - Game Speed");
		// Same lower-case form that Btn gives the sprite name.
		Assert.Equal("btn - x2", Find<UISprite>("Btn - Game Speed").spriteName);
		Player.Tap("Btn - Resume");
		Player.Wait(1f);
		Assert.Equal(2f, Time.timeScale);
		StartGame();
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Assert.False(Shown("Btn - Game Speed"));
	}

	[Fact]
	public void PremiumLink_OpensStorePage () {
		Launch();
		Player.Tap("Btn - Premium");
		Assert.Contains("[url] market://details?id=", Said);
	}

	[Fact]
	public void LeaderboardAndAchievementsButtons () {
		Launch();
		Player.Tap("Btn - Leaderboard");
		Assert.EndsWith("leaderboard shown", Said.Trim());
		Player.Tap("Btn - Achievements");
		Assert.EndsWith("achievements shown", Said.Trim());
	}

	[Fact]
	public void Help_ShowsThreePagesThenCloses () {
		Launch();
		Player.Tap("Btn - Help");
		Player.Wait(1f);
		for (int i = 0; i < 3; i++) {
			Assert.Equal("menual" + i, Find<UISprite>("Help Page").spriteName);
			Player.Tap("Help Page");
		}
		Player.Wait(1f);
		Assert.False(Shown("Popup - Help"));
	}

	[Fact]
	public void BackKeyOnMainMenu_QuitPopupAfterAd_NoClosesYesQuits () {
		Launch();
		int said = Said.Length;
		Player.Key();
		Assert.Contains("[ad] interstitial", Said.Substring(said));
		// The ad comes first, so the quit popup is not yet shown at 1.5 s but is by 2.5 s.
		Player.Wait(1.5f);
		Assert.False(Shown("Popup - Quit"));
		Player.Wait(1f);
		Player.Tap("Btn - No");
		Player.Wait(1f);
		Assert.False(Shown("Popup - Quit"));
		Assert.False(World.quit);
		Player.Key();
		Player.Wait(3f);
		Player.Tap("Btn - Yes");
		Player.Wait(1f);
		Assert.True(World.quit);
		Assert.Contains("[play games] stop", Said);
	}

	[Fact]
	public void Focus_LostPausesRegainedRestores_QuitStopsPlayServices () {
		StartGame();
		Player.Run("focus off");
		Assert.Equal(0f, Time.timeScale);
		Player.Run("focus on");
		Assert.Equal(1f, Time.timeScale);
		Player.Run("quit");
		Assert.True(World.quit);
		Assert.EndsWith("[play games] stop", Said.Trim());
	}

	[Fact]
	public void EnemyData_ComesFromTheXml () {
		Launch();
		System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
		xml.Load(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources/Data/Enemy_Data.xml"));
		for (int i = 0; i < 6; i++) {
			GameObject e = (GameObject)Resources.Load("EnemyObject/Enemy_0" + i);
			System.Xml.XmlNode n = xml.GetElementsByTagName("Enemy")[i];
			Assert.Equal(n["E_HP"].InnerText, e.GetComponent<EnemyHealth>().health.ToString());
			EnemyMovement em = e.GetComponent<EnemyMovement>();
			// The five fields are joined as strings in this order and compared once.
			Assert.Equal(n["E_ATT"].InnerText + n["E_MOVE"].InnerText + n["E_DOWN"].InnerText + n["E_SCORE"].InnerText + n["E_GOLD"].InnerText,
				"" + em.dmg + em.movespd + em.downspd + em.score + em.gold);
		}
	}

	[Fact]
	public void Clouds_DriftLeftAndComeBackFromTheRight () {
		StartGame();
		Transform c = GameObject.Find("Cloud 1").transform;
		float x = c.localPosition.x;
		Player.Wait(1f);
		Assert.True(c.localPosition.x < x);
		WaitFor(() => c.localPosition.x > x, 40f);
		// 500 is the cloud's startpos.
		Assert.Equal(500f, c.localPosition.x, 0);
		Assert.InRange(c.localPosition.y, -50f, 250f);
	}

	[Fact]
	public void ViewportCamera_FollowsItsAnchors () {
		Launch();
		Camera vc = Find<Camera>("Viewport Camera");
		Assert.Equal(0.25f, vc.rect.y, 3);
		Assert.Equal(0.75f, vc.orthographicSize, 3);
		GameObject.Find("Viewport BR").transform.localPosition = new Vector3(400f, -240f, 0f);
		Player.Wait(1f / 60f);
		// With BR at -240 the view fills the screen: rect.y 0, orthographicSize 240 x 2/480 = 1.
		Assert.Equal(0f, vc.rect.y, 3);
		Assert.Equal(1f, vc.orthographicSize, 3);
	}
}

/*
 * Drives the game through a scripted player and checks its rules: each test starts a game with the
 * inherited helpers, acts by tapping buttons, waiting game time and calling the singleton managers
 * directly, then asserts on shown text, component state, saved preferences and the text logged in
 * Said. Tests keep no shared state of their own. Where health changes before a button check,
 * GoldAdd(0) is called first so the buttons' enabled state is recomputed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : Play {
	[Fact]
	public void DownPoints_DropByTheirTypesChance_TheBalloonNever () {
		StartGame();
		Calm();
		// The fixed seed keeps the drop counts repeatable, and the ranges below still allow for
		// spread.
		Random.InitState(7);
		int[] drops = new int[4];
		for (int type = 0; type < 4; type++) {
			Transform dp = GameObject.Find("Down Point " + type).transform;
			// Each point gets 1200 spawns, alternating Enemy_00 on even i and Enemy_01 on odd i.
			for (int i = 0; i < 1200; i++) {
				GameObject e = (GameObject)Object.Instantiate(Resources.Load("EnemyObject/Enemy_0" + (i % 2 == 0 ? 0 : 1)), dp.position, dp.rotation);
				Player.Wait(1f / 60f);
				// An enemy counts as dropped when its sprite name starts with "Emy_Back_" one
				// frame after it spawns.
				drops[type] += e.GetComponent<EnemyMovement>().thisspr.spriteName.StartsWith("Emy_Back_") ? 1 : 0;
				Object.Destroy(e);
			}
		}
		// The ranges sit 60 either side of 300, 400 and 600 out of 1200, that is 25%, about 33%
		// and 50%; point 3 must drop every enemy.
		Assert.InRange(drops[0], 240, 360);
		Assert.InRange(drops[1], 340, 460);
		Assert.InRange(drops[2], 540, 660);
		Assert.Equal(1200, drops[3]);
		Transform last = GameObject.Find("Down Point 3").transform;
		// Enemy_05 is spawned at point 3, where every other enemy drops, but after a second it
		// must be at y 120 to one decimal and past x -230.
		GameObject balloon = (GameObject)Object.Instantiate(Resources.Load("EnemyObject/Enemy_05"), last.position, last.rotation);
		Player.Wait(1f);
		Assert.Equal(120f, balloon.transform.localPosition.y, 1);
		Assert.True(balloon.transform.localPosition.x < -230f);
	}

	[Fact]
	public void Waves_UnlockOneTypeEachUntilAllThenSpawnFaster () {
		Launch();
		CharStatusManager.instance.c_hp = 1000;
		EnemyRespawnManager erm = GameManager.instance.ermcom;
		// Short waves, one-second rests and 12 spawns for each of the six types let eight waves
		// pass quickly, and the large hp keeps the game from ending.
		erm.wavetime = 12;
		erm.resttime = 1;
		erm.resnum = new int[] {12, 12, 12, 12, 12, 12};
		Player.Tap("Btn - Start");
		Player.Wait(3.5f);
		HashSet<GameObject> seen = new HashSet<GameObject>();
		List<HashSet<string>> types = new List<HashSet<string>>();
		int[] count = new int[8];
		// Each frame, newly seen enemies are credited to the wave current at that frame; the seen
		// set stops an enemy alive across frames from counting twice.
		while (erm.wtacom.wavecnt < 8) {
			Player.Wait(1f / 60f);
			int wave = erm.wtacom.wavecnt;
			// The list grows until types[wave] exists, even if wavecnt jumps by more than one.
			while (types.Count <= wave) {
				types.Add(new HashSet<string>());
			}
			foreach (GameObject e in GameObject.FindGameObjectsWithTag("Obj_Enemy")) {
				if (seen.Add(e)) {
					types[wave].Add(e.name);
					count[wave]++;
				}
			}
		}
		// Wave n must show exactly n enemy names, its newest being Enemy_0(n-1); wave 3, for
		// example, shows Enemy_00, Enemy_01 and Enemy_02.
		for (int wave = 1; wave <= 6; wave++) {
			Assert.Equal(wave, types[wave].Count);
			Assert.Contains("Enemy_0" + (wave - 1), types[wave]);
		}
		// Wave 7 adds no new type but must spawn more enemies than wave 6.
		Assert.Equal(6, types[7].Count);
		Assert.True(count[7] > count[6]);
	}

	[Fact]
	public void Gold_CountsInStepsBothWays_HealthNeedsGoldAndMissingHp () {
		StartGame();
		Calm();
		GameGold.instance.GoldAdd(120);
		Player.Wait(1f / 60f);
		// One frame after adding 120 the label reads 2, so it counts up in steps, and it must
		// reach 120 within two seconds.
		Assert.Equal("2", Text("Gold"));
		WaitFor(() => Text("Gold") == "120", 2f);
		GameGold.instance.GoldAdd(-30);
		Player.Wait(1f / 60f);
		// Counting down, the label shows 119 after one frame and must reach 90 within a second.
		Assert.Equal("119", Text("Gold"));
		WaitFor(() => Text("Gold") == "90", 1f);
		SkillBtn health = Find<SkillBtn>("Btn - Health");
		Assert.False(Find<SkillBtn>("Btn - Bomb").blackspr.gameObject.activeSelf);
		Assert.True(health.blackspr.gameObject.activeSelf);
		// With 4/5 hp and 90 gold, Health stays disabled, so the tap below changes neither gold
		// nor hp.
		CharHealth.instance.HealthCount(-1);
		GameGold.instance.GoldAdd(0);
		Assert.False(health.boxcol.enabled);
		Player.Tap("Btn - Health");
		Assert.Equal(90, GameGold.instance.realgold);
		Assert.Equal("4/5", Text("HP Text"));
		// At 100 gold with hp missing the button enables, and at full hp it disables again.
		GameGold.instance.GoldAdd(10);
		Assert.True(health.boxcol.enabled);
		CharHealth.instance.HealthCount(1);
		GameGold.instance.GoldAdd(0);
		Assert.False(health.boxcol.enabled);
		Assert.False(health.blackspr.gameObject.activeSelf);
	}

	[Fact]
	public void Skills_PricesRiseToMaxLevel_GainAndRepeatUseCosts () {
		StartGame();
		Calm();
		GameGold.instance.GoldAdd(3000);
		SkillBtn speed = Find<SkillBtn>("Btn - Speed");
		// Buying each level in turn must charge price[i], label it Lv.01, Lv.02 and so on, and
		// show the next price, or "Max Level!" after the last.
		for (int i = 0; i < speed.price.Length; i++) {
			int gold = GameGold.instance.realgold;
			Player.Tap("Btn - Speed");
			Assert.Equal(gold - speed.price[i], GameGold.instance.realgold);
			Assert.Equal("Lv.0" + (i + 1), speed.leveltext.text);
			Assert.Equal(i + 1 < speed.price.Length ? speed.price[i + 1] + " G" : "Max Level!", speed.pricetext.text);
		}
		Assert.Equal(0.25f, Find<CharAttack>("CharObj").attspd, 3);
		Assert.False(speed.boxcol.enabled);
		Assert.False(speed.blackspr.gameObject.activeSelf);
		Player.Tap("Btn - Speed");
		Assert.Equal("Max Level!", speed.pricetext.text);
		CharHealth.instance.HealthCount(-2);
		Player.Tap("Btn - Gain");
		Assert.Equal(1.5f, GameGold.instance.addgold);
		int before = GameGold.instance.realgold;
		Player.Tap("Btn - Health");
		Assert.Equal(before - 100, GameGold.instance.realgold);
		Assert.Equal("4/5", Text("HP Text"));
		Assert.Equal("150 G", Find<SkillBtn>("Btn - Health").pricetext.text);
		// With addgold at 1.5, adding 10 gives 15, so gold ends at before − 100 + 15 = before −
		// 85.
		GameGold.instance.GoldAdd(10);
		Assert.Equal(before - 85, GameGold.instance.realgold);
	}

	[Fact]
	public void Cooldown_LastsCooltimePlusAddPerUse_ThenReadyFreesTheButton () {
		StartGame();
		Calm();
		GameGold.instance.GoldAdd(1000);
		CharHealth.instance.HealthCount(-2);
		GameGold.instance.GoldAdd(0);
		Player.Tap("Btn - Health");
		SkillBtn h = Find<SkillBtn>("Btn - Health");
		Assert.False(h.boxcol.enabled);
		// Gold is lowered so that when the cooldown ends, lack of gold alone keeps the button
		// disabled.
		GameGold.instance.GoldAdd(-850);
		// At 11.9 s the slider still shows and is nearly empty; by 12.1 s it is gone and the ready
		// effect shows.
		Player.Wait(11.9f);
		Assert.True(h.sldobj.activeSelf);
		Assert.True(Find<UISlider>("Cool").sliderValue < 0.02f);
		Player.Wait(0.2f);
		Assert.False(h.sldobj.activeSelf);
		Assert.True(h.sctcom.effobj.activeSelf);
		Assert.False(h.boxcol.enabled);
		// The effect hides a second later, and only the extra 150 gold enables the button.
		Player.Wait(1f);
		Assert.False(h.sctcom.effobj.activeSelf);
		Assert.False(h.boxcol.enabled);
		GameGold.instance.GoldAdd(150);
		Assert.True(h.boxcol.enabled);
	}

	[Fact]
	public void Health_DangerOnlyAtOne_NeverShownBelowZero_GameOverOnce () {
		StartGame();
		CharHealth h = CharHealth.instance;
		UISprite back = Find<UISprite>("HP Back");
		// From 5 hp down to 2 the green stays at 1; after dropping to 1 and back to 2 it must be 1
		// again.
		h.HealthCount(-3);
		Player.Wait(0.1f);
		Assert.Equal(1f, back.color.g);
		h.HealthCount(-1);
		Player.Wait(0.1f);
		h.HealthCount(1);
		Player.Wait(0.1f);
		Assert.Equal(1f, back.color.g);
		// From 2 hp a loss of 3 would give −1, but the label must show 0/5, the bar 0 and the
		// sprite "over".
		h.HealthCount(-3);
		Assert.Equal("0/5", Text("HP Text"));
		Assert.Equal(0f, Find<UISlider>("HP Bar").sliderValue);
		Assert.Equal("over", Find<UISprite>("Wait Sprite").spriteName);
		// A further hit changes nothing shown, and the "over" sound is logged exactly once.
		h.HealthCount(-1);
		Assert.Equal("0/5", Text("HP Text"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Said, "sound\\] over"));
	}

	[Fact]
	public void Clock_ShowsHoursMinutesSeconds () {
		StartGame();
		Calm();
		// 3725 s is 1 h 2 min 5 s; nowtime may read 3725 or 3726, so the last digit expected is t
		// − 3720, that is 5 or 6.
		Player.Wait(3725f);
		int t = GameTime.instance.nowtime;
		Assert.InRange(t, 3725, 3726);
		Assert.Equal("01:02:0" + (t - 3720), Text("Time"));
	}

	[Fact]
	public void Result_KeepsHigherBestAndUnlocksEachAchievementOnce () {
		// The stored best of 1,000,000 must be kept, shown and not submitted, and achievement 0,
		// already marked, must not unlock again.
		PlayerPrefs.SetInt("BestScore", 1000000);
		PlayerPrefs.SetInt("AchieveStatus0", 1);
		StartGame();
		WaitFor(() => CharHealth.instance.hp == 0, 200f);
		float[] ach = GameManager.instance.wspcom.overpopup.GetComponent<ResultPopup>().achtime;
		// The achievement times are set at the current play time, one second below it and equal to
		// it, before the result popup appears.
		ach[1] = GameTime.instance.nowtime - 1;
		ach[2] = GameTime.instance.nowtime;
		WaitFor(() => Shown("Popup - Result"), 3f);
		Assert.Equal("1,000,000", Text("Result Best"));
		Assert.DoesNotContain("submitted", Said);
		Assert.DoesNotContain("EAIQAB unlocked", Said);
		Assert.Contains("EAIQAC unlocked", Said);
		Assert.DoesNotContain("EAIQAD unlocked", Said);
	}

	[Fact]
	public void Popups_BlockWhatLiesUnderAndOpenAgainAfterClosing () {
		StartGame();
		Calm();
		GameGold.instance.GoldAdd(100);
		// While paused, Power must not respond and the level stays Lv.00; after resuming and
		// pausing again, the popup must open at full scale over the black backdrop.
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Player.Tap("Btn - Power");
		Assert.Equal("Lv.00", Text("Level"));
		Player.Tap("Btn - Resume");
		Player.Wait(1f);
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Assert.Equal(1f, GameObject.Find("Popup - Pause").transform.localScale.x);
		Assert.True(Shown("Black"));
		Player.Tap("Btn - Resume");
		Player.Wait(1f);
		Player.Tap("Btn - Power");
		Assert.Equal("Lv.01", Text("Level"));
	}

	[Fact]
	public void Switches_StoreZeroForOn_TurningBackOnPlaysAgain () {
		StartGame();
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		// Tapping twice turns Effects back on, stored as 0; Music stores 1 and mutes when off, and
		// when back on stores 0, shows its check and logs the button sound and game music.
		Player.Tap("Btn - Effects");
		Player.Tap("Btn - Effects");
		Assert.Equal(0, PlayerPrefs.GetInt("EFFUsable"));
		int said = Said.Length;
		Player.Tap("Btn - Music");
		Assert.Equal(1, PlayerPrefs.GetInt("BGMUsable"));
		Assert.Equal(0f, Manager_BGM.instance.source.volume);
		Player.Tap("Btn - Music");
		Assert.Equal(0, PlayerPrefs.GetInt("BGMUsable"));
		Assert.True(Find<UISprite>("Check - Music").enabled);
		Assert.Contains("[sound] btn", Said.Substring(said));
		Assert.Contains("[music] game", Said.Substring(said));
		Player.Tap("Btn - Vibration");
		Player.Tap("Btn - Vibration");
		Assert.Equal(0, PlayerPrefs.GetInt("VibeUsable"));
		Assert.EndsWith("[phone] vibrates", Said.Trim());
	}

	[Fact]
	public void Speed_DoublesEnemySteps_ReopenedPauseGoesBackToX1_FocusKeepsPause () {
		StartGame(true);
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		// At double speed an Enemy_00 moves −1.92 in x in one frame, checked to two decimals.
		Player.Tap("Btn - Game Speed");
		Player.Tap("Btn - Resume");
		WaitFor(() => Shown("Enemy_00"), 5f);
		Transform e = GameObject.Find("Enemy_00").transform;
		float x = e.localPosition.x;
		Player.Wait(1f / 60f);
		Assert.Equal(-1.92f, e.localPosition.x - x, 2);
		Player.Tap("Btn - Pause");
		Player.Wait(1f);
		Assert.Equal("btn - x1", Find<UISprite>("Btn - Game Speed").spriteName);
		// Losing and regaining focus while paused must leave timeScale at 0.
		Player.Run("focus off");
		Player.Run("focus on");
		Assert.Equal(0f, Time.timeScale);
		Player.Tap("Btn - Game Speed");
		Player.Tap("Btn - Game Speed");
		Player.Tap("Btn - Resume");
		Player.Wait(1f);
		Assert.Equal(1f, Time.timeScale);
	}
}

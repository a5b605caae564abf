/*
 * Builds the whole object tree of the game in code; Player.Start calls Build between World.Reset
 * and World.Load. Build makes a main camera, a Managers object that carries every manager
 * component, and three panels (intro, main menu, game) under a UI Root, then Prefabs makes the
 * arrow, bomb, explosion, gold effect and enemy templates. Obj, Spr, Lbl and Btn are the building
 * blocks: every position and size passed to them is local to the parent, and a widget's size is
 * carried as its local scale. Components are wired to each other by setting their public fields
 * directly, so any field left unset here keeps its default. Prefabs runs last and receives the
 * CharAttack, to which it hands the arrow and bomb.
 */
using UnityEngine;

/// <summary>
/// Sets up the scene and the prefabs that Unity keeps as assets. Under "UI Root" positions and
/// sizes are pixels: x -400..400, y -240..240.
/// </summary>
public static class Scene {
	/// <summary>
	/// Manager_EFF's clips are built from these names in this order, so a name's index here is its
	/// clip's index in eff.sound.
	/// </summary>
	static string[] effects = {"btn", "throw", "buy", "bomb", "die", "ready", "go", "special", "hit", "over", "wave"};

	/// <summary>
	/// The parent is set before the local position and scale, so x, y and z and the size w by h are
	/// read in the parent's space. Set the other way round, the new parent would keep the values as
	/// world values and change the local ones. Under UI Root a width of 800 becomes 800 × 2/480 ≈
	/// 3.33 world units.
	/// </summary>
	static GameObject Obj (string name, Transform parent, float x, float y, float w = 1f, float h = 1f, float z = 0f) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		g.transform.localScale = new Vector3(w, h, 1f);
		return g;
	} // END Obj()

	static UISprite Spr (GameObject g, string sprite) {
		UISprite s = g.AddComponent<UISprite>();
		s.spriteName = sprite;
		return s;
	} // END Spr()

	static UILabel Lbl (GameObject g, string text) {
		UILabel l = g.AddComponent<UILabel>();
		l.text = text;
		return l;
	} // END Lbl()

	// A tappable sprite.
	static GameObject Btn (string name, Transform parent, float x, float y, float w, float h, float z = 0f) {
		GameObject g = Obj(name, parent, x, y, w, h, z);
		// The sprite name is the object's name in lower case, so "Btn - Start" shows "btn -
		// start". The default one-unit BoxCollider is scaled like the sprite, so it covers the
		// same w by h area.
		Spr(g, name.ToLower());
		g.AddComponent<BoxCollider>();
		return g;
	} // END Btn()

	// Starts small and inactive, in front, with a full-screen black sprite that blocks what lies under it.
	static PopupAnimation Popup (string name, Transform parent) {
		// Children are sized in the popup's local space, so while its scale is 0.1 the 800 by 480
		// black sprite spans 80 by 48 pixels. At z -20 the popup lies nearer a camera looking
		// along +z than panel content at z 0 and above.
		GameObject g = Obj(name, parent, 0f, 0f, 0.1f, 0.1f, -20f);
		PopupAnimation pa = g.AddComponent<PopupAnimation>();
		pa.sizespd = 0.1f;
		pa.blackspr = Btn("Black", g.transform, 0f, 0f, 800f, 480f).GetComponent<UISprite>();
		pa.blackspr.alpha = 0.6f;
		// The black sprite and the popup are switched off separately, so both must be turned on
		// before the sprite shows.
		pa.blackspr.gameObject.SetActive(false);
		g.SetActive(false);
		return pa;
	} // END Popup()

	public static void Build (bool premium) {
		GameObject cam = new GameObject("Main Camera");
		// Camera.main finds this camera by its tag, and Player.Point turns object positions into
		// screen points through Camera.main.
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -1f);
		cam.AddComponent<Camera>();

		Transform ui = new GameObject("UI Root").transform;
		// 2/480 maps the 480 pixel rows onto two world units, so a local y of 120 lands at world y
		// 0.5.
		ui.localScale = new Vector3(2f / 480f, 2f / 480f, 2f / 480f);

		// Managers
		GameObject mg = new GameObject("Managers");
		// Every manager sits on this one object; gm and others are handed references to their
		// parts through public fields further down.
		GameManager gm = mg.AddComponent<GameManager>();
		GameGold gold = mg.AddComponent<GameGold>();
		GameScore score = mg.AddComponent<GameScore>();
		GameTime time = mg.AddComponent<GameTime>();
		CharHealth health = mg.AddComponent<CharHealth>();
		CharStatusManager status = mg.AddComponent<CharStatusManager>();
		status.a_dmg = 1;
		status.a_adddmg = 1;
		status.a_spd = 1;
		status.c_hp = 5;
		status.c_gold = 0.5f;
		status.a_addspd = 0.15f;
		Manager_BGM bgm = mg.AddComponent<Manager_BGM>();
		// Two AudioSources share this object, so each manager is handed its own.
		// GetComponent<AudioSource> would give both managers the first source.
		bgm.source = mg.AddComponent<AudioSource>();
		bgm.sound = new AudioClip[] {new AudioClip("main"), new AudioClip("game")};
		Manager_EFF eff = mg.AddComponent<Manager_EFF>();
		eff.source = mg.AddComponent<AudioSource>();
		eff.sound = System.Array.ConvertAll(effects, n => new AudioClip(n));
		mg.AddComponent<Manager_Vibe>();
		// 800 by 480 is the same pixel range as under UI Root.
		mg.AddComponent<Manager_Screen>().screensize = new Vector2(800f, 480f);
		// is_cost follows the "premium" command-line argument that Player.Main passes on to
		// Player.Start.
		mg.AddComponent<Manager_SetCost>().is_cost = premium;
		// 6 is the number of enemy templates that Prefabs builds and registers.
		mg.AddComponent<Manager_XMLData>().enemy_cnt = 6;
		mg.AddComponent<GoogleLogin>();

		// Panels
		GameObject intro = Obj("Panel - Intro", ui, 0f, 0f);
		GameObject main = Obj("Panel - Main", ui, 0f, 0f);
		GameObject game = Obj("Panel - Game", ui, 0f, 0f);
		Scene00Intro si = intro.AddComponent<Scene00Intro>();
		si.maintrsf = main.transform;
		si.start_t = 2f;
		Spr(Obj("Title", intro.transform, 0f, 0f, 800f, 480f), "title");
		gm.mainpanel = main.transform;
		gm.gamepanel = game.transform;

		// Main menu
		Spr(Obj("Main BG", main.transform, 0f, 0f, 800f, 480f, 5f), "main_bg");
		Btn_GameStart start = Btn("Btn - Start", main.transform, 0f, 20f, 200f, 60f).AddComponent<Btn_GameStart>();
		start.mainpanel = main;
		start.gamepanel = game;
		Btn_PopupOpen help = Btn("Btn - Help", main.transform, 0f, -60f, 200f, 60f).AddComponent<Btn_PopupOpen>();
		help.type = 1;
		Btn("Btn - Leaderboard", main.transform, -300f, -190f, 80f, 80f).AddComponent<Btn_GotoGoogle>().type = 0;
		Btn("Btn - Achievements", main.transform, -200f, -190f, 80f, 80f).AddComponent<Btn_GotoGoogle>().type = 1;
		Btn("Btn - Premium", main.transform, 300f, -190f, 120f, 80f).AddComponent<Btn_Premium>();
		PopupAnimation helppa = Popup("Popup - Help", main.transform);
		HelpPopup hp = helppa.gameObject.AddComponent<HelpPopup>();
		hp.pacom = helppa;
		hp.thisspr = Spr(Obj("Help Page", helppa.transform, 0f, 0f, 600f, 380f, -1f), "menual0");
		help.popup = helppa.transform;
		PopupAnimation quit = Popup("Popup - Quit", main.transform);
		Lbl(Obj("Quit Text", quit.transform, 0f, 50f, 1f, 1f, -1f), "Quit the game?");
		// Yes and No close the same quit popup and differ only in type, 1 and 2.
		Btn_PopupClose yes = Btn("Btn - Yes", quit.transform, -90f, -50f, 140f, 60f, -1f).AddComponent<Btn_PopupClose>();
		yes.pacom = quit;
		yes.type = 1;
		Btn_PopupClose no = Btn("Btn - No", quit.transform, 90f, -50f, 140f, 60f, -1f).AddComponent<Btn_PopupClose>();
		no.pacom = quit;
		no.type = 2;
		main.AddComponent<Scene01Main>().popup = quit.transform;

		// Game: background and clouds
		Spr(Obj("Game BG", game.transform, 0f, 0f, 800f, 480f, 10f), "game_bg");
		for (int i = 0; i < 2; i++) {
			// Cloud 1 starts at (100, 200) with movespd 0.5, and Cloud 2 at (450, 160) with 0.7.
			GameObject cloud = Obj("Cloud " + (i + 1), game.transform, 100f + 350f * i, 200f - 40f * i, 120f, 60f, 9f);
			Spr(cloud, "cloud");
			CloudEff ce = cloud.AddComponent<CloudEff>();
			ce.thistrsf = cloud.transform;
			ce.startpos = 500f;
			ce.movespd = 0.5f + 0.2f * i;
		}

		// The lanes: down points on the upper lane, a move point under each, the bananas at the left
		GameObject objects = Obj("Objects", game.transform, 0f, 0f);
		float[] lane = {250f, 100f, -50f, -200f};
		// Lane i puts its down point at (lane[i], 120) and its move point at (lane[i], -80), the
		// same y values as Respawn Up and Respawn Down. DownPointOption.type gets the lane index,
		// 0 to 3.
		for (int i = 0; i < lane.Length; i++) {
			GameObject dp = Obj("Down Point " + i, game.transform, lane[i], 120f, 10f, 40f);
			dp.tag = "Obj_DownPoint";
			dp.AddComponent<BoxCollider>();
			dp.AddComponent<DownPointOption>().type = i;
			GameObject mp = Obj("Move Point " + i, game.transform, lane[i], -80f, 10f, 40f);
			mp.tag = "Obj_MovePoint";
			mp.AddComponent<BoxCollider>();
		}
		// 30 wide at x -385 and 480 high, it covers x -400 to -370, the whole left edge.
		GameObject banana = Obj("Banana", game.transform, -385f, 0f, 30f, 480f);
		banana.tag = "Obj_Banana";
		Spr(banana, "banana");
		banana.AddComponent<BoxCollider>();
		GameObject ground = Obj("Bomb Ground", game.transform, 0f, -150f, 800f, 20f, 5f);
		ground.tag = "Obj_Bomb";
		ground.AddComponent<BoxCollider>();

		// The character and the strip that drags it
		GameObject ch = Obj("CharObj", game.transform, -330f, 120f);
		Spr(Obj("ui - char", ch.transform, 0f, 0f, 80f, 80f), "Char_Att_00");
		CharAttack ca = ch.AddComponent<CharAttack>();
		CharAttackAnimation caa = ch.AddComponent<CharAttackAnimation>();
		CharMovement cm = ch.AddComponent<CharMovement>();
		// Drag is a full-height strip, 80 wide, at z -2, so its collider lies nearer the camera
		// than the lane colliders at z 0. CharMovement holds it in boxcol.
		cm.boxcol = Obj("Drag", game.transform, -330f, 0f, 80f, 480f, -2f).AddComponent<BoxCollider>();
		gm.cacom = ca;
		gm.caacom = caa;
		gm.cmcom = cm;
		gm.chcom = health;

		// Waves
		GameObject wave = Obj("Wave", game.transform, 0f, 60f, 1f, 1f, -3f);
		WaveTextAnimation wta = wave.AddComponent<WaveTextAnimation>();
		wta.thislabel = Lbl(wave, "WAVE 1");
		wta.alpspd = 0.008f;
		wave.SetActive(false);
		EnemyRespawnManager erm = Obj("Respawn", game.transform, 0f, 0f).AddComponent<EnemyRespawnManager>();
		erm.wtacom = wta;
		erm.wavetext = wave.transform;
		// Both respawn points are at x 430, past the right edge at 400, and at the y of the upper
		// and lower lanes.
		erm.respoint = new Transform[] {Obj("Respawn Up", game.transform, 430f, 120f).transform, Obj("Respawn Down", game.transform, 430f, -80f).transform};
		// resnum has six entries, the same as the number of enemy templates.
		erm.resnum = new int[] {12, 6, 5, 4, 4, 3};
		erm.wavetime = 30;
		erm.resttime = 10;
		gm.ermcom = erm;

		// Labels and health
		time.timetext = Lbl(Obj("Time", game.transform, -40f, 215f, 1f, 1f, -1f), "00:00:00");
		score.scotext = Lbl(Obj("Score", game.transform, 110f, 215f, 1f, 1f, -1f), "0");
		gold.goldtext = Lbl(Obj("Gold", game.transform, 250f, 215f, 1f, 1f, -1f), "0");
		health.hpicon = Spr(Obj("HP Icon", game.transform, -370f, 210f, 40f, 40f, -1f), "Banana4");
		health.hgback = Spr(Obj("HP Back", game.transform, -250f, 210f, 170f, 30f, -1f), "hp_back");
		GameObject bar = Obj("HP Bar", game.transform, -250f, 210f, 160f, 20f, -2f);
		Spr(bar, "hp_bar");
		health.hpgage = bar.AddComponent<UISlider>();
		// The text starts at "5/5", matching status.c_hp = 5. Back, bar and text share one point
		// at z -1, -2 and -3, so each lies in front of the one before.
		health.hptext = Lbl(Obj("HP Text", game.transform, -250f, 210f, 1f, 1f, -3f), "5/5");
		health.colspd = 0.05f;

		// Skills: power, attack speed and gold gain raise a level; health and the bomb are used again and again
		string[] skill = {"Power", "Speed", "Gain", "Health", "Bomb"};
		// price[i] is the array handed to skill i's SkillBtn. Power doubles from 40 to 640 over
		// five entries, Speed from 50 to 800, Gain from 60 to 480 over four, and Health and Bomb
		// have one price each. The price label shows the first entry, for example "40 G".
		int[][] price = {new int[] {40, 80, 160, 320, 640}, new int[] {50, 100, 200, 400, 800}, new int[] {60, 120, 240, 480}, new int[] {100}, new int[] {80}};
		gold.obj = new GameObject[skill.Length];
		for (int i = 0; i < skill.Length; i++) {
			// The groups sit 100 apart along y -200, from x -200 to 200. Each button sits at its
			// group's origin.
			GameObject grp = Obj("Skill - " + skill[i], game.transform, -200f + 100f * i, -200f, 1f, 1f, -1f);
			GameObject b = Btn("Btn - " + skill[i], grp.transform, 0f, 0f, 80f, 80f);
			b.tag = "Obj_SkillBtn";
			SkillBtn sb = b.AddComponent<SkillBtn>();
			sb.cacom = ca;
			sb.boxcol = b.GetComponent<BoxCollider>();
			sb.leveltext = Lbl(Obj("Level", grp.transform, 0f, 28f, 1f, 1f, -2f), "Lv.00");
			sb.pricetext = Lbl(Obj("Price", grp.transform, 0f, -28f, 1f, 1f, -2f), price[i][0] + " G");
			sb.blackspr = Spr(Obj("Dark", grp.transform, 0f, 0f, 80f, 80f, -1f), "dark");
			sb.price = price[i];
			sb.type = i;
			// Only Health (3) and Bomb (4) get usetype 1, a cooldown overlay and a ready effect.
			// Health gets useadd 50 and cooltime 10, Bomb 40 and 15, and both get cooladd 2.
			if (i >= 3) {
				sb.usetype = 1;
				sb.useadd = i == 3 ? 50 : 40;
				// Dark, Cool and Ready carry no collider, so a tap still hits the button's
				// collider beneath them.
				GameObject cool = Obj("Cool", grp.transform, 0f, 0f, 80f, 80f, -3f);
				Spr(cool, "cool");
				sb.sldobj = cool;
				sb.sctcom = cool.AddComponent<SkillCoolTime>();
				sb.sctcom.thissld = cool.AddComponent<UISlider>();
				sb.sctcom.cooltime = i == 3 ? 10f : 15f;
				sb.sctcom.cooladd = 2f;
				GameObject ready = Obj("Ready", grp.transform, 0f, 0f, 90f, 90f, -4f);
				SkillUsableEffect sue = ready.AddComponent<SkillUsableEffect>();
				ready.AddComponent<UISprite>();
				sue.sbcom = sb;
				sue.anitime = 0.05f;
				sb.sctcom.effobj = ready;
				ready.SetActive(false);
				cool.SetActive(false);
			}
			// gold.obj keeps the buttons in skill order, from Power at 0 to Bomb at 4.
			gold.obj[i] = b;
		}

		// Pause
		PopupAnimation pause = Popup("Popup - Pause", game.transform);
		Btn_PopupOpen pb = Btn("Btn - Pause", game.transform, 370f, 210f, 50f, 50f, -1f).AddComponent<Btn_PopupOpen>();
		pb.popup = pause.transform;
		// Scene02Game and the pause button are given the same pause popup.
		game.AddComponent<Scene02Game>().popup = pause.transform;
		Btn_PopupClose resume = Btn("Btn - Resume", pause.transform, 0f, 120f, 200f, 50f, -1f).AddComponent<Btn_PopupClose>();
		resume.pacom = pause;
		// Resume is type 0 of Btn_PopupClose. Restart and Menu are types 0 and 1 of
		// Btn_RestartQuit, as Again and Back are on the result popup.
		resume.type = 0;
		Btn_RestartQuit restart = Btn("Btn - Restart", pause.transform, 0f, 60f, 200f, 50f, -1f).AddComponent<Btn_RestartQuit>();
		restart.pacom = pause;
		restart.type = 0;
		Btn_RestartQuit menu = Btn("Btn - Menu", pause.transform, 0f, 0f, 200f, 50f, -1f).AddComponent<Btn_RestartQuit>();
		menu.pacom = pause;
		menu.type = 1;
		string[] sw = {"Effects", "Music", "Vibration"};
		for (int i = 0; i < sw.Length; i++) {
			// Switch i's button sits at x -120 + 120i, with its check mark 30 to the left. For
			// example, Music is at 0 and its check at -30.
			Btn_PausePopup pp = Btn("Btn - " + sw[i], pause.transform, -120f + 120f * i, -80f, 100f, 50f, -1f).AddComponent<Btn_PausePopup>();
			pp.type = i;
			pp.thisspr = Spr(Obj("Check - " + sw[i], pause.transform, -150f + 120f * i, -80f, 24f, 24f, -2f), "check");
		}
		GameObject speed = Btn("Btn - Game Speed", pause.transform, 0f, -160f, 100f, 50f, -1f);
		speed.AddComponent<Btn_SpeedControl>().thisspr = speed.GetComponent<UISprite>();

		// Result
		PopupAnimation result = Popup("Popup - Result", game.transform);
		ResultPopup rp = result.gameObject.AddComponent<ResultPopup>();
		rp.timetext = Lbl(Obj("Result Time", result.transform, 0f, 100f, 1f, 1f, -1f), "");
		rp.scoretext = Lbl(Obj("Result Score", result.transform, 0f, 50f, 1f, 1f, -1f), "");
		rp.bsttext = Lbl(Obj("Result Best", result.transform, 0f, 0f, 1f, 1f, -1f), "");
		rp.achtime = new float[] {30f, 60f, 120f, 180f, 300f};
		Btn_RestartQuit again = Btn("Btn - Again", result.transform, -90f, -90f, 140f, 60f, -1f).AddComponent<Btn_RestartQuit>();
		again.pacom = result;
		again.type = 0;
		Btn_RestartQuit back = Btn("Btn - Back", result.transform, 90f, -90f, 140f, 60f, -1f).AddComponent<Btn_RestartQuit>();
		back.pacom = result;
		back.type = 1;

		// The ready, go and game over popup
		PopupAnimation wait = Popup("Popup - Wait", game.transform);
		WaitPopupAni wpa = wait.gameObject.AddComponent<WaitPopupAni>();
		wpa.pacom = wait;
		wpa.thisspr = Spr(Obj("Wait Sprite", wait.transform, 0f, 0f, 1f, 1f, -1f), "ready");
		wpa.overpopup = result.transform;
		// The wait popup's own black sprite is handed over as blackobj, and overpopup points at
		// the result popup.
		wpa.blackobj = wait.blackspr.transform;
		gm.wspcom = wpa;
		gm.waitstpopup = wait.transform;
		// These panels are switched off only after all their children are built, so of the three
		// panels only the intro is active when World.Load runs.
		game.SetActive(false);
		main.SetActive(false);

		// A second camera whose viewport follows two anchors
		GameObject vc = new GameObject("Viewport Camera");
		vc.transform.position = new Vector3(0f, 0f, -1f);
		vc.AddComponent<Camera>();
		UIViewport vp = vc.AddComponent<UIViewport>();
		// The anchors sit under UI Root. y from 240 down to -120 covers the top 360 of the 480
		// pixel rows, three quarters of the height. This camera has no MainCamera tag, so
		// Camera.main never returns it.
		vp.topLeft = Obj("Viewport TL", ui, -400f, 240f).transform;
		vp.bottomRight = Obj("Viewport BR", ui, 400f, -120f).transform;

		Prefabs(ca);
	} // END Build()

	// The arrow, the bomb, its explosion, the gold effect and the six enemies, outside the scene.
	static void Prefabs (CharAttack ca) {
		// Templates get no parent, so their scales carry no UI Root factor. The arrow, bomb, gold
		// effect and enemies name Objects in PrefabObjectSetting.parent.
		GameObject arrow = new GameObject("Arrow");
		arrow.transform.localScale = new Vector3(30f, 10f, 1f);
		Spr(arrow, "arrow");
		arrow.AddComponent<BoxCollider>();
		ArrowMovement am = arrow.AddComponent<ArrowMovement>();
		am.alpspd = 0.05f;
		am.rotspd = -3f;
		am.arrspd = 0.05f;
		am.downcor = 0.00002f;
		arrow.AddComponent<PrefabObjectSetting>().parent = "Objects";
		ca.arrowtrsf = arrow.transform;

		GameObject boom = new GameObject("Explosion");
		// The explosion carries the 2/480 UI Root scale itself and gets no PrefabObjectSetting.
		boom.transform.localScale = new Vector3(2f / 480f, 2f / 480f, 1f);
		BombEffect be = boom.AddComponent<BombEffect>();
		be.thistrsf = new Transform[3];
		for (int i = 0; i < 3; i++) {
			// Part 0, at (-40, 0), shows bomb_00 with type 0. Parts 1 and 2, at (0, 20) and (40,
			// 0), show smoke with type 1. All three start inactive.
			GameObject part = Obj("Boom " + i, boom.transform, 40f * i - 40f, 20f * (i % 2), 120f, 120f);
			Spr(part, i == 0 ? "bomb_00" : "smoke");
			BombObjectEffect boe = part.AddComponent<BombObjectEffect>();
			boe.type = i == 0 ? 0 : 1;
			boe.anitime = 0.1f;
			boe.alpspd = 0.01f;
			part.SetActive(false);
			be.thistrsf[i] = part.transform;
		}

		GameObject bomb = new GameObject("Bomb");
		bomb.transform.localScale = new Vector3(40f, 40f, 1f);
		// The sprite sits on a child named Obj at scale 1, so it takes the bomb's 40 by 40 size.
		// The collider is on the bomb itself.
		Spr(Obj("Obj", bomb.transform, 0f, 0f), "bomb");
		bomb.AddComponent<BoxCollider>();
		BombMovement bm = bomb.AddComponent<BombMovement>();
		bm.alpspd = 0.03f;
		bm.bombspd = 0.02f;
		bm.upspdcor = 0.0015f;
		bm.rotspd = 5f;
		bm.attdmg = 5;
		bm.otherbomb = boom.transform;
		bomb.AddComponent<PrefabObjectSetting>().parent = "Objects";
		ca.bombtrsf = bomb.transform;

		GameObject ge = new GameObject("Gold Effect");
		EnemyGoldEffect ege = ge.AddComponent<EnemyGoldEffect>();
		ege.rotspd = 10f;
		ege.yposspd = 2f;
		ege.gtspd = 1f;
		ege.alpspd = 0.04f;
		ege.anitime = 0.3f;
		Spr(Obj("ui - gold", ge.transform, 0f, 0f, 30f, 30f, -1f), "gold");
		Lbl(Obj("text - getgold", ge.transform, 0f, 0f, 1f, 1f, -1f), "").gameObject.SetActive(false);
		ge.AddComponent<PrefabObjectSetting>().parent = "Objects";

		for (int i = 0; i < 6; i++) {
			GameObject e = new GameObject("Enemy_0" + i);
			e.tag = "Obj_Enemy";
			// Sprite names follow the enemy's index: enemy 2 gets "Emy_Side_20". EnemyMovement and
			// EnemyMoveAnimation are given the same UISprite.
			UISprite body = Spr(Obj("Obj", e.transform, 0f, 0f, 70f, 70f), "Emy_Side_" + i + "0");
			EnemyMovement em = e.AddComponent<EnemyMovement>();
			em.thisspr = body;
			// Only enemy 5 has isfly set.
			em.isfly = i == 5;
			em.alpspd = 0.03f;
			EnemyHealth eh = e.AddComponent<EnemyHealth>();
			// All six enemies share the one gold effect template.
			eh.goldeff = ge.transform;
			eh.colspd = 0.1f;
			EnemyMoveAnimation ema = e.AddComponent<EnemyMoveAnimation>();
			ema.thisspr = body;
			ema.anitime = 0.15f;
			ema.movecnt = 3;
			ema.downcnt = 1;
			ema.emytype = i;
			// The enemy's root keeps scale 1, so the box size is given directly: 60 by 60, a
			// little inside the 70 by 70 sprite.
			e.AddComponent<BoxCollider>().size = new Vector3(60f, 60f, 1f);
			e.AddComponent<PrefabObjectSetting>().parent = "Objects";
			World.MakePrefab(e);
			// The enemies are registered under "EnemyObject/Enemy_00" to "EnemyObject/Enemy_05",
			// the paths used for Resources lookups.
			Resources.Register("EnemyObject/Enemy_0" + i, e);
		}
		World.MakePrefab(arrow);
		World.MakePrefab(boom);
		World.MakePrefab(bomb);
		World.MakePrefab(ge);
	} // END Prefabs()
} // END CLASS

/*
 * Exercises the menu-scene scripts by building GameObjects, attaching one script, then feeding
 * touches, taps, key presses and elapsed time through Host. Each test then asserts on active
 * flags, the loaded level, PlayerPrefs, Time.timeScale or static fields. Several scripts keep
 * state in static fields that persist between tests, so those tests reset the statics before
 * building anything. Most taps are first tried alongside a touch that misses the button, which
 * shows whether the script reacts only to a lone touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu scenes: navigation, camera drag, level loading, unlocks, sound, ads and sharing (J1–J4, J13, J14).</summary>
public class FrontEndTests : SceneTest
{
	/// <summary>
	/// Touch position used in these tests as a press that hits no button, so a test can check that
	/// a stray touch changes nothing.
	/// </summary>
	static readonly Vector2 Outside = new Vector2(5, 5);
	/// <summary>
	/// Encodes each object's active flag in order as '1' or '0'; active, inactive, active gives
	/// "101".
	/// </summary>
	static string Actives(IEnumerable<GameObject> gs) => string.Concat(gs.Select(g => g.active ? '1' : '0'));

	/// <summary>
	/// Each row gives the script, the space-separated fields it should show and hide, and whether a
	/// tap counts while another finger is down; "." stands for the button itself.
	/// </summary>
	[Theory]
	[InlineData(typeof(About), "AboutMenu", "GUISimple mainGUI", true)]
	[InlineData(typeof(LeaveInfo), "GUISimple mainGUI", "AboutMenu", true)]
	[InlineData(typeof(QuitGame), "qmenu", "constants", false)]
	[InlineData(typeof(Noquit), "constants", "qmenu", false)]
	[InlineData(typeof(LevelSettings), "setGUI", "PauseGUI", true)]
	[InlineData(typeof(BacktoPause), "PauseGUI", "setGUI", true)]
	[InlineData(typeof(GlobalLeaderboards), "Leadmenu", "mainGui thisGUI", true)]
	[InlineData(typeof(BackLead), "mainGui thisGUI", "Leadmenu", true)]
	[InlineData(typeof(tapdisabledlevel), "message", "others", true)]
	[InlineData(typeof(ok), "others", "message", true)]
	[InlineData(typeof(Gobackandhideme), "others reset", "me", false)]
	[InlineData(typeof(ResetPlayerPrefs), "menu", "other .", false)]
	public void J1_MenuTapSwitchesPanels(Type script, string shown, string hidden, bool anyFinger)
	{
		var button = Button();
		var s = button.AddComponent(script);
		GameObject Panel(string field, bool active)
		{
			// "." reuses the button and sets no field, so ResetPlayerPrefs is expected to hide its
			// own button.
			var go = field == "." ? button : Obj(field);
			if (field != ".") script.GetField(field).SetValue(s, go);
			go.active = active;
			return go;
		}
		// Shown panels start inactive and hidden ones start active, so only a real switch makes
		// the final assertion pass.
		var show = shown.Split(' ').Select(f => Panel(f, false)).ToList();
		var hide = hidden.Split(' ').Select(f => Panel(f, true)).ToList();

		Host.Touch(Outside); Host.Frame();
		Assert.All(show.Concat(hide), g => Assert.Equal(hide.Contains(g), g.active));
		// Two touches in one frame, one of them on the button; only scripts with anyFinger true
		// may switch here.
		Host.Touch(Outside); Host.Tap(button); Host.Frame();
		Assert.All(show, g => Assert.Equal(anyFinger, g.active));
		Tap(button);
		Assert.All(show.Concat(hide), g => Assert.Equal(show.Contains(g), g.active));
	}

	/// <summary>
	/// Rows pick the button (0 BillBoardFocus, 1 TableFocus, 2 Settings), the clip expected on the
	/// camera, and the three lock flags after the tap in the order shown by Flags.
	/// </summary>
	[Theory]
	[InlineData(0, "BBFocus", "010")]
	[InlineData(1, "TableFocus", "100")]
	[InlineData(2, null, "000")]
	public void FocusAndSettingsLockTheMenuUntilBackToMenuRestoresIt(int which, string clip, string flagsAfterTap)
	{
		// These flags are static, so they are cleared before building to keep earlier tests from
		// leaking in.
		Settings.touchActive3 = BillBoardFocus.touchActive2 = TableFocus.touchActive = false;
		Camera cam = null; SmoothFollow2D follow = null;
		GameObject main = null, drag = null, mGUI = null, back = null;
		var buttons = new GameObject[3]; var panels = new GameObject[3];
		Host.Build(() =>
		{
			cam = MainCamera();
			main = Obj("main"); main.AddComponent<Animation>(); follow = main.AddComponent<SmoothFollow2D>();
			drag = Obj("drag"); mGUI = Obj("mGUI");
			for (int i = 0; i < 3; i++)
			{
				buttons[i] = Button(0.2f + 0.3f * i);
				panels[i] = Obj("panel" + i); panels[i].AddComponent<Animation>(); panels[i].active = false;
			}
			var bb = buttons[0].AddComponent<BillBoardFocus>();
			bb.cam = cam.gameObject; bb.BBGUI = panels[0]; bb.main = main; bb.drag = drag; bb.mGUI = mGUI;
			var tf = buttons[1].AddComponent<TableFocus>();
			tf.cam = cam.gameObject; tf.tableGUI = panels[1]; tf.main = main; tf.drag = drag; tf.mGUI = mGUI;
			var st = buttons[2].AddComponent<Settings>();
			st.settingsGUI = panels[2]; st.main = main; st.drag = drag; st.mGUI = mGUI;
			back = Button(0.5f, 0.1f, "back"); back.transform.parent = panels[which].transform;
			var b = back.AddComponent<BackToMenu>();
			b.main = main; b.drag = drag; b.mGUI = mGUI; b.anim = "Back"; b.myGUI = panels[which];
		});
		string Flags() => string.Concat(new[] { BillBoardFocus.touchActive2, TableFocus.touchActive, Settings.touchActive3 }.Select(f => f ? '1' : '0'));
		Host.Frame();
		// After the first frame every script has set its flag, unlocking all three buttons.
		Assert.Equal("111", Flags());

		Tap(buttons[which]);
		Assert.Equal(flagsAfterTap, Flags());
		Assert.False(follow.enabled || drag.active || mGUI.active);
		// The Settings panel appears at once ("001"), while the focus panels stay hidden for now.
		Assert.Equal(clip == null ? "001" : "000", Actives(panels));
		Host.Seconds(0.48f);
		// At 0.48 s the focus panels are still hidden; the next frame shows them.
		Assert.Equal(which == 2, panels[which].active);
		Host.Frame();
		// Buttons whose flags the tap cleared are tapped; the single-active-panel check below
		// proves they stay locked.
		foreach (var locked in which == 2 ? buttons.Take(2) : buttons.Skip(2)) Tap(locked);
		Assert.Equal(which, Array.IndexOf(panels, Assert.Single(panels, p => p.active)));
		// Focus buttons play one camera clip, while Settings plays none on the camera and
		// "SettingsAppear" on its own panel.
		Assert.Equal(clip == null ? new string[0] : new[] { clip }, cam.animation.Played);
		Assert.Equal(clip == null, panels[2].animation.IsPlaying("SettingsAppear"));

		Tap(back);
		// Back restores camera follow and drag at once, but mGUI and the flags wait until the 0.5
		// s check below.
		Assert.True(main.animation.IsPlaying("Back") && follow.enabled && drag.active);
		Assert.False(panels[which].active || mGUI.active);
		Assert.Equal(flagsAfterTap, Flags());
		Host.Seconds(0.5f);
		Assert.Equal("111", Flags());
		Assert.True(mGUI.active);
		// After the delay the next button round the ring works again, which hides mGUI.
		Tap(buttons[(which + 1) % 3]);
		Assert.False(mGUI.active);
	}

	[Fact]
	public void JimHidesMainAndTapUntilOkAndAwFlagsItsTap()
	{
		GameObject main = null, tap = null, dialog = null, okButton = null;
		AW aw = null;
		Host.Build(() =>
		{
			main = Obj("main"); tap = Obj("tap");
			var jim = Obj("jim").AddComponent<Jim>(); jim.main = main; jim.tap = tap;
			dialog = Obj("dialog");
			okButton = Button(0.5f, 0.5f, "ok"); okButton.transform.parent = dialog.transform;
			var ok = okButton.AddComponent<OK>(); ok.thisGUI = dialog; ok.main = main; ok.tap = tap;
			aw = Button(0.2f, 0.2f, "aw").AddComponent<AW>();
		});
		Host.Frame();
		// Jim hides main and tap on the first frame and leaves the dialog up.
		Assert.Equal("001", Actives(new[] { main, tap, dialog }));
		// An OK tap made while another finger is down leaves the dialog showing.
		Host.Touch(Outside); Host.Tap(okButton); Host.Frame();
		Assert.Equal("001", Actives(new[] { main, tap, dialog }));
		Assert.False(aw.jim);
		Tap(aw.gameObject);
		Assert.True(aw.jim);
		Tap(okButton);
		Assert.Equal("110", Actives(new[] { main, tap, dialog }));
	}

	[Fact]
	public void SplashAndTipsShowExactlyOneAndSplashTapSetsShow()
	{
		// Static flag reset because it outlives the test.
		WhichSplash.show = false;
		var splashes = Enumerable.Range(0, 5).Select(i => Obj("splash" + i)).ToArray();
		var tips = Enumerable.Range(0, 4).Select(i => Obj("tip" + i)).ToArray();
		foreach (var t in tips) t.active = false;
		Script<WhichSplash>(set: w => { w.splash1 = splashes[0]; w.splash2 = splashes[1]; w.splash3 = splashes[2]; w.splash4 = splashes[3]; w.splash5 = splashes[4]; });
		Script<Tips>(set: t => t.tips = tips);
		var sp = Script<spalsh>(Button()).gameObject;
		// After two frames exactly one of five splashes and one of four tips is active.
		Host.Frames(2);
		Assert.Single(splashes, g => g.active);
		Assert.Single(tips, g => g.active);
		Host.Touch(Outside); Host.Frame();
		Assert.False(WhichSplash.show);
		Tap(sp);
		Assert.True(WhichSplash.show);
	}

	[Fact]
	public void CountDownStepsFourToOneThenHidesAll()
	{
		var c = Enumerable.Range(1, 5).Select(i => Obj("c" + i)).ToArray();
		Script<CountDown>(set: d => { d.c1 = c[0]; d.c2 = c[1]; d.c3 = c[2]; d.c4 = c[3]; d.c5 = c[4]; });
		Host.Frame();
		Host.Seconds(0.56f);
		var seen = new List<string> { Actives(c) };
		for (int i = 0; i < 5; i++) { Host.Seconds(1.1f); seen.Add(Actives(c)); }
		// Each 1.1 s step shows only c4, then c3, c2 and c1 ("00010" means only c4 is active), and
		// the last step hides all five.
		Assert.Equal(new[] { "11111", "00010", "00100", "01000", "10000", "00000" }, seen);
	}

	[Theory]
	[InlineData(typeof(hideme), 2f)]
	[InlineData(typeof(InfundsDelete), 1f)]
	[InlineData(typeof(killself), 1f)]
	[InlineData(typeof(ws_start), 3f)]
	public void TimedScriptsHideTheirObject(Type script, float delay)
	{
		var go = Obj();
		// hideme needs its time set; 2 matches that row's delay.
		if (go.AddComponent(script) is hideme h) h.time = 2;
		Host.Seconds(delay);
		Assert.True(go.active);
		Host.Frame();
		// The object is hidden only on the frame after the delay has elapsed.
		Assert.False(go.active);
		// Unity's overloaded null check stays false, so the object was deactivated rather than
		// destroyed.
		Assert.True(go != null);
	}

	[Fact]
	public void J2_DragMovesCameraClampedToBounds()
	{
		var cam = MainCamera();
		var pad = Button();
		// A 400×200 inset around the button; the touch at x 700 below falls outside it.
		pad.guiTexture.pixelInset = new Rect(-200, -100, 400, 200);
		Script<DragMove>(pad, d => { d.cam = cam.gameObject; d.minX = d.minY = -1; d.maxX = d.maxY = 1; });
		void Move(float x, float y) { Host.Touch(new Vector2(x, y), TouchPhase.Moved); Host.Frame(); }
		// Touch-down at (400, 240) is the reference point for later moves.
		Host.Touch(new Vector2(400, 240)); Host.Frame();
		Move(500, 240);
		// A 100 px drag right moves the camera 0.2 left, so each pixel of offset moves it 0.002 in
		// the opposite direction.
		Assert.Equal(new Vector3(-0.2f, 0, 0), cam.transform.position);
		Move(500, 290);
		// The finger stayed at x 500 yet x dropped another 0.2, so the offset from touch-down is
		// applied again each frame.
		Assert.Equal(new Vector3(-0.4f, -0.1f, 0), cam.transform.position);
		Move(700, 240);
		// A move outside the pad leaves the camera where it was.
		Assert.Equal(new Vector3(-0.4f, -0.1f, 0), cam.transform.position);
		Move(590, 240); Move(590, 240);
		// Two frames at 190 px each add -0.38, giving -1.16 past minX, which is allowed within
		// that frame.
		Assert.Equal(-1.16f, cam.transform.position.x, 4);
		Host.Frame();
		// One more frame clamps x back to minX = -1.
		Assert.Equal(new Vector3(-1, -0.1f, 0), cam.transform.position);
	}

	/// <summary>
	/// MissionSet loads the entry at levNo - 1.
	/// </summary>
	static readonly string[] Maps = { "Survival", "SurvivalNo2", "SurvivalNo3", "NEW_WareHouse" };

	[Theory]
	[InlineData(typeof(LoadLevel), "Lab", 3, 1f)]
	[InlineData(typeof(MissionSet), null, 3, 1f)]
	[InlineData(typeof(loadsips), "SurvivalNo2", 1, 1f)]
	[InlineData(typeof(LoadSimple), "Menu", 9, 1f)]
	[InlineData(typeof(LoadLevelEasy), "Lab", 9, 0.5f)]
	[InlineData(typeof(resetscores), "Menu", 9, 0.5f)]
	public void J3_TapSavesModeAndLoadsLevelAtFrameEnd(Type script, string level, int mode, float timeScale)
	{
		// Mode 9 shows which scripts leave the mode alone, and the three scores summing to 15 show
		// whether resetscores zeroes them.
		Prefs(("Mode", 9), ("HighScore", 5), ("HIGH", 5), ("WAVE", 5));
		// Starting at 0.5 lets rows expecting 1 prove the script restores the time scale.
		Time.timeScale = 0.5f;
		var button = Button();
		var s = button.AddComponent(script);
		var shown = new List<GameObject>();
		// Every public GameObject field gets a new object that is active only when named "me";
		// "level" is set to "Lab" and "mode" or "MissionType" to 3.
		foreach (var f in script.GetFields())
			if (f.FieldType == typeof(GameObject)) { var g = Obj(f.Name); g.active = f.Name == "me"; f.SetValue(s, g); shown.Add(g); }
			else if (f.Name == "level") f.SetValue(s, "Lab");
			else if (f.Name is "mode" or "MissionType") f.SetValue(s, 3);

		Host.Touch(Outside); Host.Frame();
		Assert.Null(Host.LoadedLevel);
		Tap(button);
		// MissionSet's row passes null, so the expected name comes from Maps using its levNo.
		Assert.Equal(level ?? Maps[(s as MissionSet)?.levNo - 1 ?? 0], Host.LoadedLevel);
		Assert.Equal(mode, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(timeScale, Time.timeScale);
		// The tap hides "me" and shows every other GameObject field.
		Assert.All(shown, g => Assert.Equal(g.name != "me", g.active));
		Assert.Equal(script == typeof(resetscores) ? 0 : 15, PlayerPrefs.GetInt("HighScore") + PlayerPrefs.GetInt("HIGH") + PlayerPrefs.GetInt("WAVE"));
	}

	[Fact]
	public void LoadLevelEasyWithJimReloadsTheCurrentScene()
	{
		int builds = 0; GameObject button = null;
		Host.Scene("Menu", () => { });
		Host.Scene("Lab", () =>
		{
			builds++;
			button = Button();
			var e = button.AddComponent<LoadLevelEasy>(); e.level = "Menu"; e.jim = true; e.splash = Obj();
		});
		Host.Load("Lab");
		Tap(button);
		// With jim set, the tap reloads Lab instead of its "Menu" level, so Lab's builder runs a
		// second time.
		Assert.Equal(("Lab", 2), (Host.LoadedLevel, builds));
	}

	[Fact]
	public void TouchRaycastLoadsLevelOneOnHitElsePlacesSphere()
	{
		Host.Scene("Menu", () => { }); Host.Scene("Survival", () => { });
		Script<touchRaycast>(MainCamera().gameObject);
		// A collider 10 units ahead that the touch at (400, 240) below hits.
		Obj("wall", pos: new Vector3(0, 0, 10)).AddComponent<BoxCollider>();
		Host.Touch(Outside); Host.Frame();
		var ball = Assert.Single(Host.Objects, g => g.name == "Sphere");
		// A touch that hits nothing spawns a "Sphere" at z -2 with scale 2 and loads no level.
		Assert.Equal((-2f, 2f), (ball.transform.position.z, ball.transform.localScale.x));
		Assert.Null(Host.LoadedLevel);
		Host.Touch(new Vector2(400, 240)); Host.Frame();
		Assert.Equal("Survival", Host.LoadedLevel);
	}

	[Fact]
	public void AsyncLoadFillsTheBarThenLoadsMenu()
	{
		var text = Script<LoadLevelAsync>(Label()).guiText;
		var bar = Script<LoadingBar>();
		Host.Frames(3);
		// After three frames the label reads "0.5" and the bar is half width, with the load still
		// pending.
		Assert.Equal(("0.5", 0.5f), (text.text, bar.transform.localScale.x));
		Assert.Null(Host.LoadedLevel);
		Host.Frame();
		Assert.Equal("Menu", Host.LoadedLevel);
	}

	[Fact]
	public void BackKeyAndDeathReturnToMenu()
	{
		Script<BuyWeapons>();
		Host.Frame();
		Assert.Null(Host.LoadedLevel);
		Host.Key(KeyCode.Escape); Host.Frame();
		Assert.Equal("Menu", Host.LoadedLevel);

		Host.Load("Dead");
		Time.timeScale = 0.5f;
		Script<Died>();
		// Time scale starts at 0.5; after 4 s Died has not yet left the scene, and the next frame
		// loads Menu and restores scale 1.
		Host.Seconds(4);
		Assert.Equal("Dead", Host.LoadedLevel);
		Host.Frame();
		Assert.Equal(("Menu", 1f), (Host.LoadedLevel, Time.timeScale));
	}

	[Theory]
	[InlineData(0, "0000")]
	[InlineData(3, "1000")]
	[InlineData(6, "1000")]
	[InlineData(7, "1100")]
	[InlineData(11, "1110")]
	[InlineData(23, "1111")]
	public void J4_UnlockerOpensAreasByLevel(int level, string open)
	{
		// Thresholds shown by the rows: Level 3 opens lab, 7 fuel, 11 sew and 23 time; 6 still
		// opens only lab.
		Prefs(("Level", level));
		var o = Enumerable.Range(0, 8).Select(i => Obj("area" + i)).ToArray();
		Script<Unlocker>(set: u =>
		{
			u.labEnabled = o[0]; u.labDisabled = o[1]; u.fuelEnabled = o[2]; u.fuelDisabled = o[3];
			u.sewEnabled = o[4]; u.sewDisabled = o[5]; u.timeEnabled = o[6]; u.timeDisabled = o[7];
		});
		// Each enabled/disabled pair must differ; the string is the four enabled flags.
		string Open() { for (int i = 0; i < 8; i += 2) Assert.NotEqual(o[i].active, o[i + 1].active); return Actives(o.Where((_, i) => i % 2 == 0)); }
		Host.Frame();
		Assert.Equal(open, Open());
		// Raising Level later opens everything on the next frame, so Unlocker reads the pref again
		// after start.
		Prefs(("Level", 23)); Host.Frame();
		Assert.Equal("1111", Open());
	}

	[Theory]
	[InlineData(2, false, 2)]
	[InlineData(3, true, 4)]
	[InlineData(8, true, 4)]
	public void WaveManagerLevelOpensFromWaveThree(int wave, bool open, int saved)
	{
		Prefs(("WAVE", wave));
		GameObject dis = Obj("dis"), ena = Obj("ena");
		Script<WaveManagerLevel>(set: w => { w.dis = dis; w.ena = ena; });
		Host.Frame();
		// From wave 3 up, ena shows, dis hides and WAVE is saved as 4 whether it was 3 or 8; wave
		// 2 keeps everything as is.
		Assert.Equal((open, !open, saved), (ena.active, dis.active, PlayerPrefs.GetInt("WAVE")));
	}

	[Theory]
	[InlineData(8, true, 9)]
	[InlineData(9, false, 9)]
	public void AchievedShowsOnceTwoSecondsAfterWaveEight(int wave, bool shown, int saved)
	{
		Prefs(("WAVE", wave));
		var ach = Obj("ach"); ach.active = !shown;
		Script<Achieved>(set: a => a.ach = ach);
		Host.Seconds(2);
		// Both rows end with WAVE 9 and ach hidden after 2 s; only wave 8 shows it on the
		// following frame.
		Assert.Equal((false, saved), (ach.active, PlayerPrefs.GetInt("WAVE")));
		Host.Frame();
		Assert.Equal(shown, ach.active);
	}

	[Fact]
	public void J13_SoundButtonTogglesPauseAndSavesSound()
	{
		SoundMan.SoundOn = true;
		AudioListener.pause = true;
		GameObject on = Obj("on"), off = Obj("off"), button = Script<SoundTap>(Button()).gameObject;
		Script<SoundMan>(set: m => { m.soundOnButton = on; m.soundOffButton = off; });
		// SoundOn, the Sound pref, the listener pause flag, then the on/off button flags.
		string State() => $"{SoundMan.SoundOn} {PlayerPrefs.GetInt("Sound")} {AudioListener.pause} {Actives(new[] { on, off })}";
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("FirstSound"));
		// The first frame sets FirstSound and turns sound off, unpausing the listener and showing
		// the on button.
		Assert.Equal("False 0 False 10", State());
		Host.Touch(Outside); Host.Frame();
		Assert.Equal("False 0 False 10", State());
		Tap(button);
		// The tap flips SoundOn and saves it at once; the pause flag and buttons follow on the
		// next frame.
		Assert.Equal("True 1 False 10", State());
		Host.Frame();
		Assert.Equal("True 1 True 01", State());
		Tap(button); Host.Frame();
		Assert.Equal("False 0 False 10", State());
	}

	[Fact]
	public void SenseSliderFollowsDragClampedAndSaved()
	{
		// Static follow flag reset so the slider starts idle.
		Sense.follow = false;
		var slider = Script<Sense>(Button(0.1f), s => { s.minX = 0.2f; s.maxX = 0.8f; }).transform;
		var detect = Script<DetectTouch>(Button(0.5f, 0.1f)).gameObject;
		float Drag(float x, TouchPhase phase = TouchPhase.Moved)
		{
			Host.Touch(new Vector2(x, 240), phase); Host.Frame();
			// Every drag frame saves the slider's x as Sensitivity.
			Assert.Equal(slider.position.x, PlayerPrefs.GetFloat("Sensitivity"));
			return (float)Math.Round(slider.position.x, 3);
		}
		Host.Frame();
		Assert.Equal(0.55f, PlayerPrefs.GetFloat("Sensitivity"));
		// Without a tap on the slider first, dragging leaves it at 0.55.
		Assert.Equal(0.55f, Drag(700));
		Tap(slider.gameObject);
		// Drags clamp to minX 0.2 and maxX 0.8; after the Ended phase a further drag to 500 no
		// longer moves it.
		Assert.Equal(new[] { 0.4f, 0.8f, 0.2f, 0.2f, 0.2f }, new[] { Drag(500), Drag(990), Drag(50), Drag(50, TouchPhase.Ended), Drag(500) });
		Tap(detect);
		// Tapping DetectTouch resumes following.
		Assert.Equal(0.5f, Drag(600));

		var again = Script<Sense>(Button(0.9f, 0.9f), s => { s.minX = 0.2f; s.maxX = 0.8f; }).transform;
		Host.Frame();
		// A new slider starts at the saved 0.5.
		Assert.Equal(0.5f, again.position.x, 3);
	}

	[Fact]
	public void OneShotSoundsPlayWhenDue()
	{
		AudioSource music = null, st = null, sps = null, dun = null, tapped = null, zombie = null;
		GameObject tapB = Button(0.2f), zombieB = Button(0.5f), mute = Button(0.8f);
		AudioSource Src() => Obj("src").AddComponent<AudioSource>();
		Host.Build(() =>
		{
			var bm = Obj("music").AddComponent<BackMusic>(); bm.sound = new AudioClip(); bm.timeInterval = 2;
			music = bm.gameObject.AddComponent<AudioSource>();
			Obj().AddComponent<start>().clip = st = Src();
			Obj().AddComponent<StartPlaySound>().sound = sps = Src();
			Obj().AddComponent<PlayDun>().sound = dun = Src();
			tapB.AddComponent<Play_Tapped>().sound = tapped = Src();
			zombieB.AddComponent<zombiesound>().sound = zombie = Src();
			// These four scripts get no fields; the empty Errors check below shows they run
			// without raising errors.
			mute.AddComponent<AudioTap>(); mute.AddComponent<shotplasmaaud>(); mute.AddComponent<AssignText>(); mute.AddComponent<WhatToDo>();
		});
		int[] Counts() => new[] { music, st, sps, dun, tapped, zombie }.Select(a => a.PlayCount).ToArray();
		Host.Frame();
		// The first frame plays the music, start and StartPlaySound sources once; PlayDun plays
		// after 1.1 s.
		Assert.Equal(new[] { 1, 1, 1, 0, 0, 0 }, Counts());
		Host.Seconds(1.1f);
		Assert.Equal(new[] { 1, 1, 1, 1, 0, 0 }, Counts());
		// With two touches in one frame only Play_Tapped plays; zombiesound waits for a lone tap.
		Host.Tap(tapB); Host.Tap(zombieB); Host.Frame();
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 0 }, Counts());
		Tap(zombieB); Tap(mute);
		Host.Seconds(1);
		// By this point BackMusic has played a second time, with its 2 s interval.
		Assert.Equal(new[] { 2, 1, 1, 1, 1, 1 }, Counts());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J14_AdsShareAndWebsiteFromTheMenu()
	{
		Prefs(("Level", 5), ("XP", 10));
		GameObject postMenu = Obj("postMenu"), orig = Obj("orig"), share = Button(0.2f), site = Button(0.8f);
		share.transform.parent = postMenu.transform;
		orig.active = false;
		Host.Build(() =>
		{
			Obj("ads").AddComponent<Inti>(); Obj("noad").AddComponent<DisableAd>();
			var p = share.AddComponent<PostOk>(); p.guiMenu = postMenu; p.origMenu = orig;
			site.AddComponent<OpenWebsite>().WebUrl = "http://example.com/";
		});
		Host.Frame();
		// Inti starts and shows the ad plugin on the first frame.
		Assert.True(AdMobUnityPlugin.Started && AdMobUnityPlugin.Shown);
		Host.Touch(Outside); Host.Frame();
		Assert.Empty(FacebookUnityPlugin.Posts); Assert.Empty(Host.OpenedUrls); Assert.False(Host.QuitCalled);

		Tap(share);
		Assert.Contains("reached level 5 ", Assert.Single(FacebookUnityPlugin.Posts));
		// Sharing posts once with the level in the text, adds 15 XP to the starting 10, hides
		// postMenu and shows orig.
		Assert.Equal((25, false, true), (PlayerPrefs.GetInt("XP"), postMenu.active, orig.active));
		Tap(site);
		Assert.Equal(new[] { "http://example.com/" }, Host.OpenedUrls);
		// Escape quits in this scene.
		Host.Key(KeyCode.Escape); Host.Frame();
		Assert.True(Host.QuitCalled);
	}
}

/*
 * Scene tests for player level and XP, high scores and the score screen, leaderboard sign-in and
 * submission, and redeem codes. Builders fill instance fields inside Host.Build; tests then run
 * frames, timed seconds, taps, typing or level loads, and assert on prefs, active flags, label
 * text and the recorded calls of the GPGS and AdMob plugins.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Progress and scores: player level and XP (J5), high scores (J6), leaderboards (J7), redeem codes (J8).</summary>
public class ProgressTests : SceneTest
{
	static bool[] Active(params GameObject[] gs) => gs.Select(g => g.active).ToArray();
	/// <summary>
	/// The expected leaderboard submissions, keyed by leaderboard id.
	/// </summary>
	static Dictionary<string, long> Board(long level, long high, long tzk) =>
		new Dictionary<string, long> { ["LEADERBOARD_ID_LEVEL"] = level, ["LEADERBOARD_ID_HIGH"] = high, ["LEADERBOARD_ID_TZK"] = tzk };

	// ---- J5 ----

	Levels levels; GameObject[] bars; GameObject lab, fuel, sewer, timed, levelUp, reward, xpMax, xp;

	/// <summary>
	/// Builds the Levels label with its sound, 11 progress bars, four unlock popups, a LevelUp
	/// panel holding DiamondReward, and the max-XP and XP labels.
	/// </summary>
	void LevelScreen() => Host.Build(() =>
	{
		var go = Label("Level");
		levels = go.AddComponent<Levels>();
		levels.sound = go.AddComponent<AudioSource>();
		levels.LevelGUI = bars = Objs(11, "bar");
		levels.UnlockLab = lab = Off(); levels.UnlockFuel = fuel = Off(); levels.UnlockSewer = sewer = Off(); levels.UnlockTime = timed = Off();
		levels.LevelUp = levelUp = Off("LevelUp");
		reward = Obj("reward", parent: levelUp); reward.AddComponent<GUIText>(); reward.AddComponent<DiamondReward>();
		(xpMax = Label("max")).AddComponent<DISPLAYLEV>();
		(xp = Label("xp")).AddComponent<displayXP>();
	});

	/// <summary>
	/// Index of the first active bar, or −1 when none is active.
	/// </summary>
	int Bar() => System.Array.FindIndex(bars, b => b.active);

	[Fact]
	public void J5_XpOverLevelXpLevelsUpAndShowsTheDiamondReward()
	{
		DiamondReward.dReward = "";
		Prefs(("XP", 150));
		LevelScreen();
		Host.Frame();

		// 150 XP at level 1, where LevelXP is 99, levels up to 2: XP becomes 150−99=51, the next
		// threshold is 111, and 6 diamonds are granted.
		Assert.Equal((2, 6, 51, 111), (Pref("Level"), Pref("Diamonds"), Pref("XP"), Pref("LevelXP")));
		Assert.Equal(5, Bar());
		Assert.Equal(1, levels.sound.PlayCount);
		Assert.False(levelUp.active);

		// The level-up panel appears only after a short delay and then shows the reward "6".
		Host.Seconds(0.12f);
		Assert.True(levelUp.active);
		Assert.Equal("6", reward.guiText.text);
		Assert.Equal(("2", "/111xP", "51"), (levels.guiText.text, xpMax.guiText.text, xp.guiText.text));
		Assert.Equal((2, 6), (Pref("Level"), Pref("Diamonds")));
		Assert.Equal(new bool[4], Active(lab, fuel, sewer, timed));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J5_XpEqualToLevelXpDoesNotLevelAndABoundaryKeepsTheBar()
	{
		Prefs(("XP", 99));
		LevelScreen();
		Host.Seconds(0.2f);

		// XP equal to LevelXP (99) is not enough to level; it must be higher.
		Assert.Equal((1, 0, 99, 99), (Pref("Level"), Pref("Diamonds"), Pref("XP"), Pref("LevelXP")));
		Assert.Equal(0, Bar());
		Assert.False(levelUp.active);
		Assert.Equal(0, levels.sound.PlayCount);
	}

	[Fact]
	public void J5_UnlockPopupsShowOnceEachAndOnlyOnePerStartAfterALevelUp()
	{
		// Levels at or above 23 with a threshold of 1000 are used to reach the unlock popups.
		Prefs(("Level", 23), ("LevelXP", 1000));
		Host.Scene("Menu", LevelScreen);
		Host.Load("Menu"); Host.Frames(2);
		// The first load shows only the first popup; a second load shows none, so each popup is
		// shown once.
		Assert.Equal(new[] { true, false, false, false }, Active(lab, fuel, sewer, timed));
		Assert.Equal(1, levels.sound.PlayCount);

		Host.Load("Menu"); Host.Frames(2);
		Assert.Equal(new bool[4], Active(lab, fuel, sewer, timed));

		PlayerPrefs.SetInt("XP", 1001); Host.Frame();
		// 1001 XP over a threshold of 1000 levels up to 24, with 72 diamonds.
		Assert.Equal((24, 72), (Pref("Level"), Pref("Diamonds")));
		Host.Load("Menu"); Host.Frames(2);
		Assert.Equal(new[] { false, true, false, false }, Active(lab, fuel, sewer, timed));
		// After the level up the next popup shows, and its pref is set; Unlock6 stays 0.
		Assert.Equal((1, 1, 0), (Pref("Unlock2"), Pref("Unlock4"), Pref("Unlock6")));
	}

	// ---- J6 ----

	Health health;

	/// <summary>
	/// Builds a player with Health standing on a "Death" trigger at the origin, so it dies at once;
	/// 2.1 s lets the replay menu appear.
	/// </summary>
	void DieIn(int mode, int kills, int wave)
	{
		Prefs(("Mode", mode));
		AmountKilled.ZombiesKilled = kills; Spawner.currentWave = wave; WeaponMan.weaponNo = 3;
		Health.DEAD = false; IsitaNewHIGHSCORE.BEATEN = false;
		Host.Build(() =>
		{
			MainCamera();
			Obj("Heart", "Heart").AddComponent<AudioSource>();
			var p = Obj("Player", "Player");
			p.AddComponent<MSPFps_JS>(); p.AddComponent<SphereCollider>();
			health = p.AddComponent<Health>();
			health.player = p; health.youdied = Off(); health.finalblood = Off(); health.ReplayMenu = Off();
			health.GUI_Layout = Obj(); health.GUI_Layout2 = Obj();
			health.LivesGUI = Objs(11, "life"); health.BloodHalo = Objs(11, "halo");
			Obj("Pit", "Death").AddComponent<BoxCollider>().isTrigger = true;
		});
		Host.Seconds(2.1f);
	}

	GameObject sign, best; GameObject[] waves;

	/// <summary>
	/// HighWave's Wave1 to Wave20 fields are filled by reflection, in order, from the 20 wave
	/// objects.
	/// </summary>
	void ScoreScreen()
	{
		Host.Load("Score");
		Host.Build(() =>
		{
			sign = Off("sign");
			Obj("new").AddComponent<IsitaNewHIGHSCORE>().sign = sign;
			(best = Label("best")).AddComponent<HighScore>().Color1 = new Color(1, 0, 0);
			var hw = Obj("waves").AddComponent<HighWave>();
			waves = Objs(20, "wave");
			for (int i = 0; i < 20; i++) typeof(HighWave).GetField("Wave" + (i + 1)).SetValue(hw, waves[i]);
		});
		Host.Frame();
	}

	[Fact]
	public void J6_DeathSavesTheNewBestsAndTheScoreScreenShowsThem()
	{
		Prefs(("HighScore", 5), ("HIGH", 4));
		DieIn(1, 12, 9);

		Assert.True(Health.DEAD);
		// Kills 12 beat HighScore 5, wave 9 beats HIGH 4, and WAVE is 9−1=8.
		Assert.Equal((12, 9, 8), (Pref("HighScore"), Pref("HIGH"), Pref("WAVE")));
		Assert.Equal((12, 12, 12, 3), (Pref("XP"), Pref("thisXP"), Pref("CurrentScore"), Pref("SelectedWeapon")));
		Assert.True(IsitaNewHIGHSCORE.BEATEN);
		Assert.True(health.ReplayMenu.active && health.youdied.active);
		Assert.True(Camera.main.animation.IsPlaying("DeadCamera"));
		Assert.Empty(Host.Errors);

		ScoreScreen();
		Assert.True(sign.active);
		// The score screen shows the sign and clears BEATEN again.
		Assert.False(IsitaNewHIGHSCORE.BEATEN);
		Assert.Equal("12", best.guiText.text);
		Assert.Equal(new Color(1, 0, 0), best.guiText.material.color);
		// Only the label for wave 9 is active.
		Assert.Equal(Enumerable.Range(1, 20).Select(w => w == 9), Active(waves));
	}

	[Fact]
	public void J6_ADeathThatBeatsNothingKeepsTheBestsAndAWaveOver20HasNoLabel()
	{
		Prefs(("HighScore", 20), ("HIGH", 25));
		DieIn(2, 12, 3);

		// In mode 2, with nothing beaten, the bests stay and both WAVE and XP remain 0.
		Assert.Equal((20, 25, 0, 0), (Pref("HighScore"), Pref("HIGH"), Pref("WAVE"), Pref("XP")));
		Assert.False(IsitaNewHIGHSCORE.BEATEN);

		ScoreScreen();
		Assert.False(sign.active);
		Assert.Equal("20", best.guiText.text);
		// With HIGH at 25, all 20 wave objects stay active.
		Assert.All(waves, w => Assert.True(w.active));
	}

	[Fact]
	public void J6_ResetTapClearsTheScoresAndHighScoresKeepsTheBestAtZero()
	{
		Prefs(("HighScore", 12), ("HIGH", 9), ("WAVE", 8));
		GameObject me = null;
		Host.Build(() => { me = Button(); var r = me.AddComponent<resetscores>(); r.me = me; r.others = Off(); r.reset = Off(); });
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		// A touch away from the button resets nothing and loads no level.
		Assert.Equal((12, 9, 8), (Pref("HighScore"), Pref("HIGH"), Pref("WAVE")));
		Assert.Null(Host.LoadedLevel);

		Tap(me);
		Assert.Equal((0, 0, 0), (Pref("HighScore"), Pref("HIGH"), Pref("WAVE")));
		Assert.Equal("Menu", Host.LoadedLevel);

		Prefs(("HighScore", 30));
		// HighScores keeps HighScore at 0 on every frame, even after the pref is seeded again.
		Script<HighScores>(); Host.Frame();
		Assert.Equal(0, Pref("HighScore"));
		Prefs(("HighScore", 31)); Host.Frame();
		Assert.Equal(0, Pref("HighScore"));
	}

	// ---- J7 ----

	[Fact]
	public void J7_MenuSignsInOnceAndSubmitsTheScores3sLater()
	{
		Prefs(("Level", 4), ("HIGH", 9), ("TZK", 120));
		GameObject login = null;
		Host.Build(() =>
		{
			var gp = Obj("GP"); gp.AddComponent<SubmitAll>(); gp.AddComponent<SubmitScores>();
			(login = Button(0.2f, 0.2f)).AddComponent<LoginGP>();
		});
		// The build already turns on debug logging and playing, before any frame runs.
		Assert.True(GPGSUnityPlugin.DebugLog && GPGSUnityPlugin.Playing);
		Assert.False(GPGSUnityPlugin.Connected);

		Host.Frame();
		Assert.True(GPGSUnityPlugin.Connected);
		Assert.Equal((1, 1), (GPGSUnityPlugin.SignInAttempts, Pref("GPLogin")));
		// Scores are sent 3 s after sign-in: nothing by 2.9 s, all three boards by 3.1 s.
		Host.Seconds(2.9f);
		Assert.Empty(GPGSUnityPlugin.Scores);
		Host.Seconds(0.2f);
		Assert.Equal(Board(4, 9, 120), GPGSUnityPlugin.Scores);
		Assert.Equal(1, GPGSUnityPlugin.SignInAttempts);

		Tap(login);
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		// The login taps raise the sign-in count from 1 to 4; the touch away from the button is
		// not meant to add one.
		Host.Tap(login); Host.Tap(login); Host.Frame();
		Assert.Equal(4, GPGSUnityPlugin.SignInAttempts);
	}

	[Fact]
	public void J7_NoSubmitWithoutLoginAndSubmitAllSignsInAgainWhenLoginIsCleared()
	{
		Prefs(("Level", 4));
		Script<SubmitScores>();
		Host.Seconds(4);
		// Without a GPLogin pref, SubmitScores sends nothing even after 4 s.
		Assert.Empty(GPGSUnityPlugin.Scores);

		Script<SubmitAll>(); Host.Frames(3);
		Assert.Equal(1, GPGSUnityPlugin.SignInAttempts);
		// Clearing GPLogin makes SubmitAll sign in again and set the pref back to 1.
		PlayerPrefs.SetInt("GPLogin", 0); Host.Frames(3);
		Assert.Equal((2, 1), (GPGSUnityPlugin.SignInAttempts, Pref("GPLogin")));
	}

	[Fact]
	public void J7_GlobalLeaderboardsSignsInOnTheFirstTapOnly()
	{
		GameObject button = null, lead = null, main = null;
		Host.Build(() =>
		{
			button = Button();
			var g = button.AddComponent<GlobalLeaderboards>();
			g.thisGUI = button; g.Leadmenu = lead = Off("Lead"); g.mainGui = main = Obj("Main");
		});
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.Equal(new[] { false, true, true }, Active(lead, main, button));
		Assert.Equal(0, GPGSUnityPlugin.SignInAttempts);

		Tap(button);
		Assert.Equal(new[] { true, false, false }, Active(lead, main, button));
		Assert.Equal((1, 1), (GPGSUnityPlugin.SignInAttempts, Pref("GPLogin")));

		lead.active = false; main.active = button.active = true;
		Tap(button);
		Assert.Equal(new[] { true, false, false }, Active(lead, main, button));
		// Once signed in, the second tap only switches the menus.
		Assert.Equal(1, GPGSUnityPlugin.SignInAttempts);
	}

	[Fact]
	public void J7_CheatOnTheTwentiethSingleTapSubmitsAndGrantsOnce()
	{
		Prefs(("Level", 4), ("HIGH", 9), ("TZK", 120), ("XP", 10));
		var b = Button();
		Script<cheat>(b);
		// Nineteen single taps and then a frame with two taps at once do not trigger the cheat.
		for (int i = 0; i < 19; i++) Tap(b);
		Host.Tap(b); Host.Tap(b); Host.Frame();
		Assert.Empty(GPGSUnityPlugin.Scores);
		Assert.Equal((10, 0), (Pref("XP"), Pref("FT_Yes")));

		// The twentieth single tap submits the scores, sets the unlock prefs and adds 100 XP; the
		// 25 taps after it change nothing.
		Tap(b);
		Assert.Equal(Board(4, 9, 120), GPGSUnityPlugin.Scores);
		Assert.Equal(new[] { 6, 5, 4, 3, 2 }, new[] { "FT_Yes", "MG_Yes", "CS_Yes", "SG_Yes", "P_Yes" }.Select(Pref));
		Assert.Equal(110, Pref("XP"));
		for (int i = 0; i < 25; i++) Tap(b);
		Assert.Equal(110, Pref("XP"));
	}

	// ---- J8 ----

	GameObject codeButton, okButton, textBox, red, green, menu, notify;

	/// <summary>
	/// inputText is static, so it is cleared before each screen is built.
	/// </summary>
	void RedeemScreen()
	{
		RedeemCode.inputText = null;
		Host.Build(() =>
		{
			codeButton = Button(0.2f, 0.5f, "code");
			codeButton.AddComponent<RedeemCode>().textBoxGUI = textBox = Off("box");
			okButton = Button(0.8f, 0.5f, "ok");
			var ok = okButton.AddComponent<OKRedeem>();
			ok.red = red = Obj("red"); ok.green = green = Obj("green"); ok.menu = menu = Obj("menu");
			ok.notify = notify = Label("notice"); notify.active = false;
		});
		Host.Frame();
	}

	/// <summary>
	/// Taps the code button, types the code and runs a frame so that the entry is read.
	/// </summary>
	void Enter(string code) { Tap(codeButton); Host.Type(code); Host.Frame(); }

	[Fact]
	public void J8_TypedCodeRedeemsOnceWithItsNotice()
	{
		Time.timeScale = 0;
		RedeemScreen();
		// Building the screen sets timeScale back to 1, empties the input and shows the red mark.
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", RedeemCode.inputText);
		Assert.Equal(new[] { true, false, false }, Active(red, green, textBox));
		Assert.Null(Host.Keyboard);

		Enter("phs");
		Assert.True(textBox.active);
		Assert.NotNull(Host.Keyboard);
		Assert.Equal("phs", RedeemCode.inputText);
		Assert.Equal(new[] { false, true }, Active(red, green));

		Tap(okButton);
		// This code gives 300 XP, sets MG_Yes to 5 and marks the code as used, shows its notice
		// and hides the menu.
		Assert.Equal((300, 5, 2), (Pref("XP"), Pref("MG_Yes"), Pref("phs_Used")));
		Assert.True(notify.active);
		Assert.Equal("Patrician Laddd", notify.guiText.text);
		Assert.False(menu.active);

		notify.active = false; menu.active = true;
		// A second OK grants nothing and leaves both the notice and the menu hidden.
		Tap(okButton);
		Assert.Equal(300, Pref("XP"));
		Assert.Equal(new[] { false, false }, Active(notify, menu));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData("SEA", "XP", 500, "Code Activated", false, false)]
	[InlineData("ldo3jns93a0", "SpeedSet", 1, "Super Speed", true, true)]
	[InlineData("DigitalTimes", "XP", 500, "LMFM Code", true, false)]
	[InlineData("SciFest", "XP", 200, "SciFest Code", true, false)]
	[InlineData("fj83839dskf", "GunPowerup", 5, "Super Guns", true, true)]
	[InlineData("ajs8fgkl3sfl", "Level", 1, "Level Up", true, false)]
	[InlineData("ajf992kvlsm", "XP", 500, "XP Madness", true, false)]
	[InlineData("skfk3827dkk", "FT_Yes", 6, "Gun Unlocked", true, true)]
	[InlineData("akd8829flss", "MG_Yes", 5, "Gun Unlocked", true, true)]
	public void J8_EachCodeGrantsItsRewardOnceOrOnEveryTap(string code, string key, int value, string notice, bool isGreen, bool repeats)
	{
		RedeemScreen();
		Enter(code);
		Assert.Equal(isGreen, green.active);
		Assert.Equal(!isGreen, red.active);
		Tap(okButton);
		Assert.Equal(notice, notify.guiText.text);
		Assert.True(notify.active);

		notify.active = false;
		Tap(okButton);
		// The value is the same after the second tap, so a repeated grant sets it rather than
		// adding to it.
		Assert.Equal(value, Pref(key));
		Assert.Equal(repeats, notify.active);
	}

	[Fact]
	public void J8_UnknownSpellingGrantsNothingAndATapOffTheButtonKeepsTheMenu()
	{
		RedeemScreen();
		// Letter case matters: "Sea" shows the red mark.
		Enter("Sea");
		Assert.Equal(new[] { true, false }, Active(red, green));

		// A touch away from OK keeps the menu open.
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.True(menu.active);

		Tap(okButton);
		Assert.False(menu.active);
		Assert.False(notify.active);
		// OK then hides the menu without a notice or any reward.
		Assert.Equal((0, 0, 0), (Pref("XP"), Pref("MG_Yes"), Pref("phs_Used2")));
	}
}

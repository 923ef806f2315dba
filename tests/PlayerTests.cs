/*
 * Scene tests for the player: health and death, revive buttons and packs, pickups, the surprise
 * box and its prize draw, and pausing. Shared builders (Level, Pickups, Shop, PauseScene) fill
 * instance fields inside Host.Build, and the tests then drive the scene by moving bodies into
 * trigger zones, tapping buttons, or advancing frames and seconds. Many statics and prefs carry
 * over between tests, so each test sets the ones it reads before building. Destroyed objects are
 * checked with Unity's bool conversion, which gives false once an object is destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The player: health, death and revive (J21), pickups (J22), surprise box (J23), pause (J24).</summary>
public class PlayerTests : SceneTest
{
	/// <summary>
	/// Filled by the builders so that tests can assert on the built objects afterwards.
	/// </summary>
	GameObject player, youdied, blood, gui, gui2, replay;
	GameObject[] lives, halos;
	AudioSource heart;
	Animation cam;
	MSPFps_JS fps;
	GUIText hud;

	/// <summary>
	/// Makes n inactive objects named name0 to name(n-1); the lives and halos arrays use index 0 to
	/// 10.
	/// </summary>
	static GameObject[] Many(string name, int n) => Enumerable.Range(0, n).Select(i => Off(name + i)).ToArray();
	static bool[] Shown(GameObject[] gs) => gs.Select(g => g.active).ToArray();
	/// <summary>
	/// Taps the button, then ends a touch at (5, 5) and runs a frame; the revive tests show that a
	/// touch beginning and ending at (5, 5) alone changes nothing.
	/// </summary>
	static void Press(GameObject button) { Tap(button); Host.Touch(new Vector2(5, 5), TouchPhase.Ended); Host.Frame(); }
	/// <summary>
	/// Moves the object to x and runs two frames before the caller asserts on whatever the move set
	/// off.
	/// </summary>
	static void Walk(GameObject go, float x) { go.transform.position = new Vector3(x, 0, 0); Host.Frames(2); }
	/// <summary>
	/// A tagged solid body with a sphere collider, used as the moving side of every trigger
	/// contact.
	/// </summary>
	static GameObject Body(string tag, float x = 0) { var g = Obj(tag, tag, pos: new Vector3(x, 0, 0)); g.AddComponent<SphereCollider>(); return g; }
	/// <summary>
	/// A trigger box with its own AudioSource; some pickups take their sound from it, such as
	/// med.audio and grenade.audio.
	/// </summary>
	static GameObject Zone(string name, float x, string tag = null)
	{
		var g = Obj(name, tag, pos: new Vector3(x, 0, 0));
		g.AddComponent<BoxCollider>().isTrigger = true;
		g.AddComponent<AudioSource>();
		return g;
	}
	/// <summary>
	/// Runs the optional setter right after AddComponent, so fields are filled while still inside
	/// Host.Build.
	/// </summary>
	static T On<T>(GameObject go, System.Action<T> set = null) where T : Component { var c = go.AddComponent<T>(); set?.Invoke(c); return c; }

	/// <summary>
	/// Builds a player whose Health is wired to the death screen, both GUI layouts, 11 life icons
	/// and 11 blood halos, plus a "Heart"-tagged audio source and a main camera that has KillCam.
	/// </summary>
	void Level()
	{
		Host.Build(() =>
		{
			player = Body("Player");
			fps = player.AddComponent<MSPFps_JS>();
			heart = Obj("Heart", "Heart").AddComponent<AudioSource>();
			cam = MainCamera().animation;
			cam.gameObject.AddComponent<KillCam>();
			youdied = Off("YouDied"); blood = Off("FinalBlood"); replay = Off("Replay");
			replay.AddComponent<Died>();
			gui = Obj("GUI"); gui2 = Obj("GUI2");
			lives = Many("Life", 11); halos = Many("Halo", 11);
			On<Health>(player, h =>
			{
				h.player = player; h.youdied = youdied; h.finalblood = blood; h.GUI_Layout = gui; h.GUI_Layout2 = gui2;
				h.LivesGUI = lives; h.BloodHalo = halos; h.ReplayMenu = replay;
			});
			var label = Label("HUD");
			hud = label.guiText;
			On<Health_HUD>(label, x => x.Color1 = new Color(1, 0, 0));
		});
	}

	[Fact]
	public void J21_DeathZoneKillsSavesAndOpensReplayMenu()
	{
		// Seeded so that each saved value can be traced: XP 10 plus 5 kills is 15, a HighScore of
		// 3 is beaten by 5 kills, and a HIGH of 2 is beaten by wave 9.
		Prefs(("Mode", 1), ("XP", 10), ("HighScore", 3), ("HIGH", 2), ("HealthPacks", 1));
		AmountKilled.ZombiesKilled = 5; WeaponMan.weaponNo = 2; Spawner.currentWave = 9;
		// BEATEN starts false, so the assert after the death shows the death setting it.
		IsitaNewHIGHSCORE.BEATEN = false; Health.DEAD = true;
		Level();
		Host.Frames(2);
		// The new Health starts at 99 lives, which the HUD shows as "99" in its Color1.
		Assert.Equal(99, Health.LIVES);
		Assert.Equal("99", hud.text);
		Assert.Equal(new Color(1, 0, 0), hud.material.color);
		// At 99 lives the last life icon and the last halo are the ones shown.
		Assert.True(lives[10].active && halos[10].active && fps.enabled);
		Assert.Empty(cam.Played);

		// A trigger tagged "Death" kills on entry; unlike the untagged kill zone further down, it
		// also plays "CameraFall".
		Zone("Pit", 10, "Death");
		Walk(player, 10);
		Host.Frame();
		// The pit drops LIVES to 0 and leaves the single health pack unspent.
		Assert.Equal((0, 1), (Health.LIVES, Pref("HealthPacks")));
		Assert.Equal("0", hud.text);
		Assert.True(youdied.active && blood.active && lives[0].active && halos[0].active);
		Assert.False(gui.active || gui2.active || fps.enabled || lives[10].active);
		Assert.Contains("CameraFall", cam.Played);
		Assert.True(cam.IsPlaying("DeadCamera"));
		// Expected values: weapon 2, score 5 kills, XP 10+5, thisXP 5, HighScore 5, HIGH 9, and
		// WAVE one below the wave reached (9−1=8).
		Assert.Equal(new[] { 2, 5, 15, 5, 5, 9, 8 }, new[] { "SelectedWeapon", "CurrentScore", "XP", "thisXP", "HighScore", "HIGH", "WAVE" }.Select(Pref));
		Assert.True(IsitaNewHIGHSCORE.BEATEN);

		// The replay menu appears between 1.9 s and 2.0 s after death, and XP is not added a
		// second time while waiting.
		Host.Seconds(1.9f);
		Assert.False(replay.active);
		Assert.Equal(15, Pref("XP"));
		Host.Seconds(0.1f);
		Assert.True(replay.active);
		// About 2 s after that the "Menu" level is loaded.
		Host.Seconds(2.1f);
		Assert.Equal("Menu", Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(100, 99, 10)]
	[InlineData(95, 95, 9)]
	[InlineData(12, 12, 1)]
	[InlineData(7, 7, 10)]
	[InlineData(-5, 0, 0)]
	public void HealthHudIndexInTensAndDeathAtZero(int set, int after, int index)
	{
		Prefs(("Mode", 1), ("HighScore", 50));
		AmountKilled.ZombiesKilled = 4;
		Level();
		Host.Frame();
		Health.LIVES = set;
		Host.Frames(2);
		Assert.Equal(after, Health.LIVES);
		Assert.Equal(index, Health.LIVES_HUD);
		Assert.Equal(Enumerable.Range(0, 11).Select(i => i == index).ToArray(), Shown(lives));
		Assert.Equal(after == 0, youdied.active);
		// Dying adds the 4 kills to XP, and the saved high score of 50 stays because 4 is lower.
		Assert.Equal(after == 0 ? 4 : 0, Pref("XP"));
		Assert.Equal(50, Pref("HighScore"));
		// The heartbeat plays once whenever the kept value is under 15.
		Assert.Equal(after < 15 ? 1 : 0, heart.PlayCount);
	}

	[Fact]
	public void HealthPackAutoUsedBelow15AndHeartbeatAtMostEvery3s()
	{
		Prefs(("HealthPacks", 1));
		Level();
		Host.Frame();
		Health.LIVES = 10;
		Host.Frame();
		// At 10 lives with one pack, one frame brings LIVES to 80, spends the pack and plays the
		// heartbeat once.
		Assert.Equal((80, 0, 1), (Health.LIVES, Pref("HealthPacks"), heart.PlayCount));
		Health.LIVES = 10;
		// With no pack left, 10 lives stays 10; the heartbeat does not repeat by 2.9 s but has
		// played again by 3.1 s.
		Host.Seconds(2.9f);
		Assert.Equal((10, 0, 1), (Health.LIVES, Pref("HealthPacks"), heart.PlayCount));
		Host.Seconds(0.2f);
		Assert.Equal(2, heart.PlayCount);
	}

	[Fact]
	public void MeasdfZoneKillsOnlyThePlayerWithoutTheCameraFall()
	{
		Health.DEAD = false;
		Level();
		var zombie = Body("Zombie", 20);
		// An untagged PlayerKillZone reacts only to the player: the zombie walking in leaves 99
		// lives.
		On<PlayerKillZone>(Zone("Drop", 10));
		Host.Frame();
		Walk(zombie, 10);
		Assert.Equal(99, Health.LIVES);
		Walk(zombie, 20);
		Walk(player, 10);
		Assert.Equal(0, Health.LIVES);
		Assert.True(youdied.active);
		// Unlike the "Death" pit, this kill does not play "CameraFall".
		Assert.DoesNotContain("CameraFall", cam.Played);
	}

	[Theory]
	[InlineData(90, 2, 120, 1)]
	[InlineData(91, 2, 91, 2)]
	[InlineData(50, 0, 80, -1)]
	public void ReviveButtonSpendsAPackFor30AtOrBelow90(int set, int packs, int after, int left)
	{
		Prefs(("HealthPacks", packs));
		Health.LIVES = set;
		var btn = Script<ReviveBTN>(Button(), b => b.sound = b.gameObject.AddComponent<AudioSource>());
		// A touch that begins and ends at (5, 5), away from the button, must change neither lives
		// nor packs.
		Host.Touch(new Vector2(5, 5));
		Host.Frame();
		Host.Touch(new Vector2(5, 5), TouchPhase.Ended);
		Host.Frame();
		Assert.Equal((set, packs), (Health.LIVES, Pref("HealthPacks")));
		Press(btn.gameObject);
		Assert.Equal((after, left), (Health.LIVES, Pref("HealthPacks")));
		// The button sound plays only when lives actually rose.
		Assert.Equal(after > set ? 1 : 0, btn.sound.PlayCount);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(2, 0)]
	public void RevivePowerGrantsTheFirstPackAndShowsButtonsByCount(int firstHealth, int packs)
	{
		Prefs(("FirstHealth", firstHealth));
		GameObject use = null, none = null;
		var label = Label();
		Script<RevivePower>(label, r => { r.throwsd = use = Obj("Use"); r.unact = none = Obj("None"); });
		Host.Frame();
		// FirstHealth 0 grants one pack; either way FirstHealth is then 2, so the grant happens
		// only once.
		Assert.Equal((packs, 2), (Pref("HealthPacks"), Pref("FirstHealth")));
		Assert.Equal(packs.ToString(), label.guiText.text);
		// "Use" is shown when packs are held, "None" otherwise.
		Assert.Equal((packs > 0, packs == 0), (use.active, none.active));
	}

	[Fact]
	public void RevivalPickedUpOnlyByThePlayer()
	{
		// These statics carry over between tests, so they are cleared before the build.
		PickHealth.med = Activateme.rev = false;
		GameObject zombie = null, med = null;
		PickHealth pick = null; Animation rev = null;
		Host.Build(() =>
		{
			player = Body("Player"); zombie = Body("Zombie", 20);
			med = Zone("Medkit", 10);
			On<Revival>(med, r => r.sound = med.audio);
			var p = Obj("Pick");
			pick = On<PickHealth>(p, x => x.cha = p.AddComponent<AudioSource>());
			rev = On<Animation>(Obj("Rev"));
			rev.gameObject.AddComponent<Activateme>();
		});
		Host.Frame();
		Walk(zombie, 10);
		// The medkit survives a zombie and pays out nothing.
		Assert.True(med);
		Assert.Equal((0, 0), (Pref("HealthPacks"), pick.cha.PlayCount));
		Walk(zombie, 20);
		// The sound is read before the player's visit because the medkit is destroyed by it.
		var sound = med.audio;
		Walk(player, 10);
		Assert.False(med);
		// One pickup gives one pack and plays the pick sound once, the medkit's sound once and the
		// "rev" animation.
		Assert.Equal((1, 1, 1), (Pref("HealthPacks"), pick.cha.PlayCount, sound.PlayCount));
		Assert.Equal(new[] { "rev" }, rev.Played);
		Host.Frame();
		// One more frame must not play the pick sound again.
		Assert.Equal(1, pick.cha.PlayCount);
	}

	[Fact]
	public void ReplayButtonsReviveOrContinueAndRestartTime()
	{
		Health.LIVES = 0; Health.continueGame = Health.endGame = false;
		var revive = Script<ReviveGame>(Button(0.3f)); var cont = Script<ContinueGame>(Button(0.7f));
		Time.timeScale = 0;
		Host.Touch(new Vector2(5, 5));
		Host.Frame();
		Host.Touch(new Vector2(5, 5), TouchPhase.Ended);
		Host.Frame();
		// Touches away from both buttons leave lives, time and both flags as they were.
		Assert.Equal((0, 0f, false, false), (Health.LIVES, Time.timeScale, Health.continueGame, Health.endGame));
		Press(revive.gameObject);
		// Revive gives 99 lives, sets timeScale to 1 and sets continueGame.
		Assert.Equal((99, 1f, true, false), (Health.LIVES, Time.timeScale, Health.continueGame, Health.endGame));
		Time.timeScale = 0;
		Press(cont.gameObject);
		// Continue also restarts time and sets endGame.
		Assert.Equal((1f, true), (Time.timeScale, Health.endGame));
	}

	GameObject coin, diamond, grenade, ammo;
	AudioSource ching, grenPick, bSound;

	/// <summary>
	/// Lays out coin, diamond, grenade and ammo zones 10 units apart from x, plus the sound sources
	/// that the coinching and GrenadePick components and the "bSound" tag provide.
	/// </summary>
	void Pickups(float x)
	{
		coin = Zone("Coin", x); On<CoinColliderDetect>(coin);
		diamond = Zone("Diamond", x + 10); On<PickupDiamond>(diamond);
		grenade = Zone("Grenade", x + 20); On<FreeGrenade>(grenade, g => g.sound = grenade.audio);
		ammo = Zone("Ammo", x + 30); On<BulletsUp>(ammo);
		var c = Obj("Ching");
		ching = On<coinching>(c, x => x.cha = c.AddComponent<AudioSource>()).cha;
		var g = Obj("GrenPick");
		grenPick = On<GrenadePick>(g, x => x.cha = g.AddComponent<AudioSource>()).cha;
		bSound = Obj("bSound", "bSound").AddComponent<AudioSource>();
	}

	[Fact]
	public void J22_PlayerCollectsCoinDiamondGrenadeAndAmmo()
	{
		// XP 10, 2 grenades and 20 shotgun ammo are the starting values that the pickups add to.
		Prefs(("Level", 3), ("XP", 10), ("GrenadeAmmo", 2), ("Shotgun_Ammo", 20));
		MoneyManager.MONEY = 40; Shoot.PlayerPrefAmmo = "Shotgun_Ammo"; Shoot.RenewAmmoInRound = 10; WeaponMan.weaponNo = 3;
		coinching.ching = GrenadePick.gren = false;
		GUIText money = null;
		Host.Build(() =>
		{
			player = Body("Player");
			Obj("Money").AddComponent<MoneyManager>();
			var l = Label("Coins");
			money = l.guiText;
			On<coin_Display>(l, d => d.Color1 = new Color(1, 1, 0));
			Pickups(10);
		});
		Host.Frame();
		// The display reads "0" even though MONEY was seeded with 40, and after the coin MONEY is
		// 8, not 48.
		Assert.Equal("0", money.text);
		Assert.Equal(new Color(1, 1, 0), money.material.color);
		Walk(player, 10);
		// The coin gives 8 money and 8 XP (10 becomes 18) and plays the ching once.
		Assert.Equal((8, 18, "8", 1), (MoneyManager.MONEY, Pref("XP"), money.text, ching.PlayCount));
		Assert.False(coin);
		Walk(player, 20);
		// The diamond adds one diamond and plays the same ching a second time.
		Assert.Equal((1, 2), (Pref("Diamonds"), ching.PlayCount));
		Assert.False(diamond);
		var gs = grenade.audio;
		Walk(player, 30);
		// The grenade adds one to GrenadeAmmo (2 becomes 3) and plays its own sound and the pick
		// sound.
		Assert.Equal((3, 1, 1), (Pref("GrenadeAmmo"), gs.PlayCount, grenPick.PlayCount));
		Assert.False(grenade);
		Walk(player, 40);
		// The ammo box adds RenewAmmoInRound to the current weapon's pref, 20+10=30; pistol ammo
		// stays 0 because weapon 3 is not the knife.
		Assert.Equal((30, 0, 1), (Pref("Shotgun_Ammo"), Pref("Pistol_Ammo"), bSound.PlayCount));
		Assert.False(ammo);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PickupsIgnoreAnythingButThePlayer()
	{
		MoneyManager.MONEY = 0; Shoot.PlayerPrefAmmo = "Shotgun_Ammo"; Shoot.RenewAmmoInRound = 10;
		coinching.ching = GrenadePick.gren = false;
		GameObject zombie = null;
		Host.Build(() => { zombie = Body("Zombie", -10); Pickups(0); });
		// The zombie passes through every zone; all four must survive and no counter or sound may
		// change.
		foreach (var x in new[] { 0f, 10, 20, 30 }) Walk(zombie, x);
		Assert.True(coin && diamond && grenade && ammo);
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { MoneyManager.MONEY, Pref("Diamonds"), Pref("GrenadeAmmo"), Pref("Shotgun_Ammo"), ching.PlayCount + grenPick.PlayCount + bSound.PlayCount });
	}

	[Fact]
	public void AmmoPickupWithTheKnifeAlsoGivesThePistol10()
	{
		Prefs(("Knife_Ammo", 5));
		Shoot.PlayerPrefAmmo = "Knife_Ammo"; Shoot.RenewAmmoInRound = 10; WeaponMan.weaponNo = 1;
		// Pickups at −40 place the ammo box at −10, where the player starts and stands.
		Host.Build(() => { player = Body("Player", -10); Pickups(-40); });
		Walk(player, -10);
		// With the knife, 5+10 gives 15, and the pistol also gets 10.
		Assert.Equal((15, 10), (Pref("Knife_Ammo"), Pref("Pistol_Ammo")));
	}

	[Fact]
	public void MoneyManagerDeleteFlagWipesThePrefs()
	{
		Prefs(("Diamonds", 7));
		Script<MoneyManager>(set: m => m.delete = true);
		Host.Frame();
		Assert.Equal(0, Pref("Diamonds"));
	}

	GameObject menu, consts, yes, no, broke;
	GameObject[] prizes, prizeGuis;

	/// <summary>
	/// Builds the surprise menu with Yes and No buttons as its children, a hidden NoFunds panel,
	/// and Give with five prizes and their GUIs.
	/// </summary>
	void Shop()
	{
		menu = Obj("SurpriseMenu"); consts = Obj("Constants");
		broke = Off("NoFunds");
		broke.AddComponent<InfundsDelete>();
		yes = Button(0.3f, 0.5f, "Yes"); yes.transform.parent = menu.transform;
		On<SurpriseResp_Yes>(yes, y => { y.Menu = menu; y.@const = consts; y.InsufficientFundsGUI = broke; });
		no = Button(0.7f, 0.5f, "No"); no.transform.parent = menu.transform;
		On<SurpriseResp_No>(no, n => { n.Menu = menu; n.ConstantGUI = consts; });
		prizes = Many("Prize", 5); prizeGuis = Many("PrizeGUI", 5);
		On<Give>(Obj("Give"), g =>
		{
			(g.Prize1, g.Prize2, g.Prize3, g.Prize4, g.Prize5) = (prizes[0], prizes[1], prizes[2], prizes[3], prizes[4]);
			(g.Prize1GUI, g.Prize2GUI, g.Prize3GUI, g.Prize4GUI, g.Prize5GUI) = (prizeGuis[0], prizeGuis[1], prizeGuis[2], prizeGuis[3], prizeGuis[4]);
			g.@const = consts;
		});
	}

	[Fact]
	public void J23_SurpriseBoxOpensSellsAPrizeAndCloses()
	{
		Prefs(("MONEY", 120));
		// The saved and session balances differ so that both deductions can be seen: 120−50 and
		// 80−50.
		MoneyManager.MONEY = 80; SupriseBox.EXIT = false; SurpriseResp_Yes.IS = false;
		EnterBoxExit.OpenAndExecute = EnterBoxExit.CloseAndExecute = false;
		Animation lid = null; AudioSource creak = null;
		Host.Build(() =>
		{
			player = Body("Player");
			Shop();
			menu.active = false;
			var box = Zone("Box", 10);
			creak = box.audio;
			On<SupriseBox>(box, s => { s.SupriseMenu = menu; s.constants = consts; });
			On<EnterBoxExit>(box, e => e.sound = creak);
			lid = On<Animation>(Obj("Lid"));
			On<OpenCloseCall>(lid.gameObject, o => { o.ChoiceMenu = menu; o.ConstantGUI = consts; });
		});
		Host.Frame();
		Walk(player, 10);
		// Entering the box shows the menu, hides the constants and plays "Open" and the creak
		// once.
		Assert.True(menu.active);
		Assert.False(consts.active);
		Assert.Equal(new[] { "Open" }, lid.Played);
		Assert.Equal(1, creak.PlayCount);

		Tap(yes);
		Assert.Equal((70, 30, false, false), (Pref("MONEY"), MoneyManager.MONEY, menu.active, consts.active));
		// Half a second after paying, the default random sequence draws the third prize, which
		// adds 10 grenades and brings the constants back.
		Host.Seconds(0.6f);
		Assert.Equal(new[] { false, false, true, false, false }, Shown(prizes));
		Assert.Equal((10, true), (Pref("GrenadeAmmo"), consts.active));

		// Walking out plays "Close", sets EXIT and hides the menu.
		Walk(player, 0);
		Assert.Equal("Close", lid.Played.Last());
		Assert.True(SupriseBox.EXIT);
		Assert.False(menu.active);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, 0, 1, 100, 0)]
	[InlineData(6, 30, 2, 20, 0)]
	[InlineData(6, 5, 2, 5, 0)]
	[InlineData(0, 0, 3, 0, 10)]
	[InlineData(11, 0, 3, 0, 10)]
	[InlineData(5, 0, 4, 0, 0)]
	[InlineData(2, 0, 5, 0, 0)]
	public void GiveDrawsAPrizeHalfASecondAfterPaying(int seed, int money, int prize, int moneyAfter, int grenades)
	{
		Prefs(("MONEY", money), ("GrenadeAmmo", 1));
		Grenade2.GRENADES2 = grenade3.GRENADES3 = 0;
		Host.Build(Shop);
		Host.Frame();
		Host.Seed(seed);
		SurpriseResp_Yes.IS = true;
		// The draw happens between 0.48 s and 0.52 s after IS is set.
		Host.Seconds(0.48f);
		Assert.DoesNotContain(true, Shown(prizes));
		Host.Seconds(0.04f);
		Assert.Equal(Enumerable.Range(1, 5).Select(i => i == prize).ToArray(), Shown(prizes));
		// Each prize GUI is shown exactly when its prize is.
		Assert.Equal(Shown(prizes), Shown(prizeGuis));
		Assert.Equal((moneyAfter, 1 + grenades, grenades, grenades), (Pref("MONEY"), Pref("GrenadeAmmo"), Grenade2.GRENADES2, grenade3.GRENADES3));
	}

	[Theory]
	[InlineData(50, 30, true)]
	[InlineData(49, 30, false)]
	public void SurpriseYesNeeds50(int money, int session, bool paid)
	{
		Prefs(("MONEY", money));
		MoneyManager.MONEY = session; SurpriseResp_Yes.IS = false;
		Host.Build(Shop);
		// A touch away from Yes leaves the menu open.
		Host.Touch(new Vector2(5, 5));
		Host.Frame();
		Assert.True(menu.active);
		Tap(yes);
		Assert.Equal((paid ? 0 : money, paid ? 0 : session, !paid, !paid), (Pref("MONEY"), MoneyManager.MONEY, broke.active, consts.active));
		Assert.False(menu.active);
		// NoFunds hides itself again within 1.1 s, and a prize appears only after a payment.
		Host.Seconds(1.1f);
		Assert.False(broke.active);
		Assert.Equal(paid, Shown(prizes).Contains(true));
	}

	[Fact]
	public void SurpriseNoClosesTheMenu()
	{
		Prefs(("MONEY", 100));
		Host.Build(Shop);
		consts.active = false;
		Tap(no);
		// No brings the constants back and closes the menu without charging.
		Assert.Equal((true, false, 100), (consts.active, menu.active, Pref("MONEY")));
	}

	GameObject pause, resume, settings, back, setGui, hudA, hudB;

	/// <summary>
	/// The pause button sits outside the pause menu; Resume and Settings are children of the menu
	/// and Back is a child of the settings panel.
	/// </summary>
	void PauseScene()
	{
		Host.Build(() =>
		{
			hudA = Obj("Constants"); hudB = Obj("Constants2");
			menu = Off("PauseMenu"); setGui = Off("Settings");
			resume = Button(0.5f, 0.5f, "Resume"); resume.transform.parent = menu.transform;
			On<Resume>(resume, r => { r.constants = hudA; r.constants2 = hudB; r.pausemenu = menu; });
			settings = Button(0.5f, 0.8f, "SettingsBtn"); settings.transform.parent = menu.transform;
			On<LevelSettings>(settings, l => { l.PauseGUI = menu; l.setGUI = setGui; });
			back = Button(0.5f, 0.2f, "Back"); back.transform.parent = setGui.transform;
			On<BacktoPause>(back, b => { b.PauseGUI = menu; b.setGUI = setGui; });
			pause = Button(0.9f, 0.9f, "Pause");
			On<PauseScript>(pause, p => { p.menu = menu; p.constants = hudA; p.constants2 = hudB; });
		});
	}

	[Fact]
	public void J24_PauseStopsTimeSettingsAndBackThenResume()
	{
		Prefs(("Sound", 1));
		PauseScript.quit = false;
		PauseScene();
		Host.Frame();
		Tap(pause);
		// With Sound at 1, a tap on pause still pauses audio, stops time, shows the ad and hides
		// both HUD objects.
		Assert.Equal((0f, true, true, false, false, true), (Time.timeScale, menu.active, AdMobUnityPlugin.Shown, hudA.active, hudB.active, AudioListener.pause));
		Tap(settings);
		Assert.Equal((true, false), (setGui.active, menu.active));
		Tap(back);
		Assert.Equal((false, true), (setGui.active, menu.active));
		Tap(resume);
		Assert.Equal((1f, false, false, true, true, false), (Time.timeScale, menu.active, AdMobUnityPlugin.Shown, hudA.active, hudB.active, AudioListener.pause));
	}

	[Fact]
	public void PauseNeedsOneTouchOnTheButton()
	{
		PauseScript.quit = false;
		PauseScene();
		Host.Touch(new Vector2(5, 5));
		Host.Frame();
		// A tap on the pause button together with a second touch in the same frame must not pause.
		Host.Tap(pause); Host.Touch(new Vector2(5, 5));
		Host.Frame();
		Assert.Equal((1f, false, true), (Time.timeScale, menu.active, hudA.active));
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void EscapePausesButPausesAudioOnlyWithSoundOff(int sound, bool audioPaused)
	{
		// Escape pauses audio only when Sound is 0.
		Prefs(("Sound", sound));
		ThisGame.AK = 9; ThisGame.Splash = PauseScript.quit = false;
		AdMobUnityPlugin.ShowAds();
		GameObject splash = null;
		PauseScene();
		Script<ThisGame>(set: t => t.ss = splash = Off("Splash"));
		Host.Frame();
		// ThisGame's first frame sets AK to 0 and hides both the ad and the splash.
		Assert.Equal((0, false, false), (ThisGame.AK, AdMobUnityPlugin.Shown, splash.active));
		Host.Key(KeyCode.Escape);
		Host.Frames(2);
		// Escape pauses through PauseScript but leaves quit false.
		Assert.Equal((0f, true, true, false, audioPaused, false), (Time.timeScale, menu.active, AdMobUnityPlugin.Shown, hudA.active, AudioListener.pause, PauseScript.quit));
		ThisGame.Splash = true;
		Host.Frame();
		// Setting Splash shows the splash once and clears the flag; once hidden, it stays hidden.
		Assert.Equal((true, false), (splash.active, ThisGame.Splash));
		splash.active = false;
		Host.Frame();
		Assert.False(splash.active);
	}
}

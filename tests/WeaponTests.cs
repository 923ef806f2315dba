/*
 * Builds weapon HUDs from GUI buttons and labels, then checks firing, swiping, reloading, damage,
 * ammo bookkeeping and the crosshair, radar and animation helpers through simulated touches and
 * elapsed time. Armory wires the main system. WeaponMan on a swipe panel picks the slot, and Shoot
 * on the fire button takes its range, rate and PlayerPrefs ammo keys from that slot. ReloadWeapon,
 * DisplayRound and Rounds work on the same round and ammo counts. Sidearms wires the separate
 * pistol and shotgun scripts, which keep their ammo in static counters. Many of these classes hold
 * static flags, so each builder resets them before building. The instance fields keep the built
 * objects for the assertions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Weapons: the main weapon system, the pistol and the shotgun (J25–J27).</summary>
public class WeaponTests : SceneTest
{
	/// <summary>
	/// The per-slot checks look at weapons and icons from index 1 onward. panels has six entries,
	/// with panel index = slot − 1, so locked slot 6 shows panels[5].
	/// </summary>
	GameObject[] weapons, icons, panels;
	GameObject fire, reload, headText, roundLabel, pay;
	AudioSource[] reloadSounds;

	/// <summary>
	/// Each sound gets its own AudioSource, so PlayCount can be checked per slot index, as with
	/// reloadSounds[2] for the pistol.
	/// </summary>
	static AudioSource[] Sounds(int n) => Objs(n, "sound").Select(g => g.AddComponent<AudioSource>()).ToArray();
	static int Pref(string key) => PlayerPrefs.GetInt(key);

	/// <summary>A zombie root 10 m ahead with one body-part collider tagged <paramref name="part"/>.</summary>
	static ZombieAI Zombie(string part)
	{
		// Only the tagged part has a collider, at z 10 and height 1. A shot from the spawn at
		// (0,1,0) facing +z can only hit that part, and the test expects the damage on the root's
		// ZombieAI.
		var pos = new Vector3(0, 1, 10);
		Obj("PlayerPos", "PlayerPos", pos: pos);
		var root = Obj("Zombie", "Zombie", pos: pos);
		root.AddComponent<NavMeshAgent>(); root.AddComponent<Animation>();
		Obj(part, part, root, pos).AddComponent<BoxCollider>();
		var npc = Obj("npc", parent: root, pos: pos);
		npc.AddComponent<Animation>();
		var ai = root.AddComponent<ZombieAI>();
		ai.ZombieNPC = npc; ai.ZombieHealth = 100; ai.Animation1 = "walk"; ai.Animation3 = "bite"; ai.Animation4 = "claw";
		return ai;
	}

	/// <summary>The main weapon HUD: swipe panel (WeaponMan), fire button (Shoot), reload button, round display, headshot text.</summary>
	ZombieAI Armory(string part, params (string, int)[] prefs)
	{
		// Prefs are written before the build, so components read them when they start.
		Prefs(prefs);
		// Resets static state shared between tests. RoundAmount starts at 4.
		Shoot.canShoot = Shoot.down = Shoot.Walking = Shoot.Standing = false; Shoot.RoundAmount = 4;
		WeaponMan.activeW = WeaponMan.accessShootGUI = false;
		Headshot.yes = Headshot.hit = Headshot.splat = Headshot.die = false; MoneyManager.MONEY = 0;
		ZombieAI z = null;
		Host.Build(() =>
		{
			// With a null part no zombie is built, and the method returns null.
			if (part != null) z = Zombie(part);
			var player = Obj("Player", "Player");
			var spawn = Obj("spawn", parent: player, pos: new Vector3(0, 1, 0));
			weapons = Objs(7, "weapon");
			foreach (var w in weapons) w.AddComponent<Animation>();
			icons = Objs(7, "icon"); panels = Objs(6, "buy"); pay = Obj("pay");
			var swipe = Button(0.3f, 0.5f, "swipe");
			swipe.guiTexture.pixelInset = new Rect(-200, -100, 400, 200);
			fire = Button(0.9f, 0.2f, "fire");
			fire.AddComponent<Animation>();
			var man = swipe.AddComponent<WeaponMan>();
			// With swipeThreshold 50, a 30 px swipe keeps the current weapon and a 100 px swipe
			// changes it.
			man.WeaponsObj = weapons; man.WeaponsGUI = icons; man.purchaseGUI = panels; man.shootGUI = fire; man.pay = pay; man.swipeThreshold = 50;
			var s = fire.AddComponent<Shoot>();
			s.Splats = new[] { Host.Prefab(Obj("splat")) }; s.muzzleFlash = Objs(7, "flash"); s.shootsound = Sounds(7);
			s.spawnpoint = spawn; s.fire = Obj("flame"); s.fire.AddComponent<ParticleEmitter>(); s.scalableBlade = Obj("blade");
			s.RoundGUI = Objs(12, "round"); s.screenSplats = Objs(1, "screenSplat");
			reload = Button(0.9f, 0.8f, "reload");
			var r = reload.AddComponent<ReloadWeapon>();
			r.shootBtn = fire; r.reloadsound = reloadSounds = Sounds(7);
			roundLabel = Label("rounds");
			roundLabel.AddComponent<DisplayRound>().Color1 = new Color(1, 0, 0);
			headText = Obj("headshot"); headText.active = false;
			var h = Obj("Headshot").AddComponent<Headshot>();
			h.text = headText; h.sound = Sounds(1)[0]; h.splatSound = Sounds(1)[0]; h.hitsounds = Sounds(1); h.diesounds = Sounds(1);
		});
		return z;
	}

	/// <summary>
	/// Began, Moved and Ended touches, each on its own frame. From slot 1, a −100 swipe goes to
	/// slot 2 and a +100 swipe wraps round to slot 6.
	/// </summary>
	static void Swipe(float dx)
	{
		Host.Touch(new Vector2(240, 240)); Host.Frame();
		Host.Touch(new Vector2(240 + dx, 240), TouchPhase.Moved); Host.Frame();
		Host.Touch(new Vector2(240 + dx, 240), TouchPhase.Ended); Host.Frame();
	}

	[Fact]
	public void J25_SwipeToPistolAndHoldFireShootsOncePerWaitTime()
	{
		// The first frame is expected to replace these low values with 10 pistol rounds, 40 pistol
		// ammo and 20 shotgun ammo.
		var z = Armory("Head", ("P_Yes", 2), ("PistolUpgrade", 1), ("Pistol_Round", 3), ("Shotgun_Ammo", 1));
		Host.Frame();
		Assert.Equal((10, 40, 20), (Pref("Pistol_Round"), Pref("Pistol_Ammo"), Pref("Shotgun_Ammo")));
		Swipe(-100);
		Assert.Equal(2, WeaponMan.weaponNo);
		Assert.Same(weapons[2], WeaponMan.curWeapon);
		Assert.True(weapons[2].active && icons[2].active);
		Assert.False(weapons[1].active || icons[1].active);
		Assert.True(pay.active);

		// Holding fire for one second and then releasing fires three shots, taking rounds from 10
		// to 7. Each head hit deals 4 × GunMult 3 = 12 damage and gives 2 money and 2 XP, so 6 in
		// total.
		Host.Tap(fire); Host.Seconds(1);
		Host.Tap(fire, TouchPhase.Ended); Host.Seconds(1);
		Assert.Equal(7, Pref("Pistol_Round"));
		Assert.Equal(100 - 3 * 4 * 3, z.ZombieHealth);
		Assert.Equal((6, 6), (MoneyManager.MONEY, Pref("XP")));
		Assert.True(headText.active);
		Assert.Equal("4", roundLabel.guiText.text);
		Assert.Equal(new Color(1, 0, 0), roundLabel.guiText.material.color);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Each row gives slot, unlock key and upgrade key, then the expected Range, GunMult, waitTime,
	/// reloadTime and the stem of the weapon's ammo and round keys. Slot 1 needs no unlock.
	/// </summary>
	[Theory]
	[InlineData(1, null, null, 4, 2, 0.8f, 0f, "Knife")]
	[InlineData(2, "P_Yes", "PistolUpgrade", 50, 3, 0.4f, 2f, "Pistol")]
	[InlineData(3, "SG_Yes", "ShotgunUpgrade", 10, 5, 0.7f, 1.5f, "Shotgun")]
	[InlineData(4, "CS_Yes", "ChainsawUpgrade", 5, 6, 0.4f, 2f, "Chainsaw")]
	[InlineData(5, "MG_Yes", "MachinegunUpgrade", 50, 3, 0.15f, 3f, "Machinegun")]
	[InlineData(6, "FT_Yes", "ScorcherUpgrade", 9, 5, 0.2f, 3f, "Flamethrower")]
	public void J25_EachWeaponSetsItsValues(int slot, string yes, string upgrade, int range, int mult, float wait, float reloadTime, string pref)
	{
		Armory(null, ("SetWeapon", slot));
		// The unlock key holds the slot number itself, the same value Always writes at each kill
		// threshold.
		if (yes != null) Prefs((yes, slot), (upgrade, 1));
		Host.Frames(2);
		// soundNo follows the slot, and CrossHairBehave.Range is expected to equal Shoot.Range.
		Assert.Equal((slot, range, range, mult), (WeaponMan.soundNo, Shoot.Range, CrossHairBehave.Range, Shoot.GunMult));
		Assert.Equal((wait, reloadTime), (Shoot.waitTime, Shoot.reloadTime));
		Assert.Equal((pref + "_Ammo", pref + "_Round", Pref(pref + "_Ammo")), (Shoot.PlayerPrefAmmo, Shoot.PlayerPrefRound, Shoot.Ammo));
		// Among slots 1 to 6, exactly the chosen slot's weapon and icon are active.
		Assert.Equal(Enumerable.Range(1, 6).Select(i => i == slot), weapons.Skip(1).Select(w => w.active));
		Assert.Equal(Enumerable.Range(1, 6).Select(i => i == slot), icons.Skip(1).Select(w => w.active));
		Assert.All(panels, p => Assert.False(p.active));
	}

	[Fact]
	public void J25_SwipeWrapsRoundAndALockedWeaponShowsItsPurchasePanel()
	{
		Armory(null, ("P_Yes", 2));
		Host.Frame();
		// 30 px is under the 50 px threshold, so slot 1 stays selected.
		Swipe(30);
		Assert.Equal(1, WeaponMan.weaponNo);
		// Slot 6 is locked. Its purchase panel shows while the slot 1 weapon stays in hand with
		// range 4 and firing off.
		Swipe(100);
		Assert.Equal(6, WeaponMan.weaponNo);
		Assert.Equal(new[] { false, false, false, false, false, true }, panels.Select(p => p.active));
		Assert.Equal(4, Shoot.Range);
		Assert.True(weapons[1].active);
		Assert.False(Shoot.canShoot);
		Swipe(-100);
		Assert.Equal(1, WeaponMan.weaponNo);
		Host.Frame();
		Assert.All(panels, p => Assert.False(p.active));
	}

	/// <summary>
	/// Columns are the tag, the damage of one pistol shot at PistolUpgrade 2, the InjurySight code
	/// written to the zombie, and the money and XP paid. Only the head pays, and only the head
	/// shows the headshot text.
	/// </summary>
	[Theory]
	[InlineData("Head", 16, 1, 2)]
	[InlineData("Stomach", 12, 3, 0)]
	[InlineData("Boss", 12, 2, 0)]
	[InlineData("Torso", 8, 2, 0)]
	[InlineData("Leg", 4, 4, 0)]
	[InlineData("Arm_L", 4, 5, 0)]
	[InlineData("Arm_R", 4, 6, 0)]
	[InlineData("weak", 50, 3, 0)]
	public void J25_ShotDamagesTheHitPartsZombieByTagTimesGunMult(string part, int damage, int injury, int money)
	{
		var z = Armory(part, ("SetWeapon", 2), ("P_Yes", 2), ("PistolUpgrade", 2));
		Host.Frame();
		Tap(fire);
		Assert.Equal((100 - damage, injury), (z.ZombieHealth, z.InjurySight));
		Assert.Equal((money, money, money > 0), (MoneyManager.MONEY, Pref("XP"), headText.active));
		Assert.Single(Host.Objects, o => o.name == "splat(Clone)");
	}

	[Fact]
	public void J25_AnEmptyRoundLocksFiringAndAnEmptyReserveSwapsTheButton()
	{
		GameObject disabled = null;
		void WithRounds() => Host.Build(() =>
		{
			var r = Label("roundsLeft").AddComponent<Rounds>();
			r.shoot = fire; r.shootdis = disabled = Obj("fireOff");
			disabled.active = false;
		});
		// With RoundAmount 0 but reserve ammo left, Rounds keeps the live fire button and leaves
		// the disabled one hidden.
		Armory(null);
		WithRounds();
		Shoot.RoundAmount = 0;
		Host.Frames(3);
		Assert.True(fire.active && !disabled.active);

		// The second half runs in a fresh scene, a pistol with an empty magazine.
		Host.Reset();
		var z = Armory("Head", ("SetWeapon", 2), ("P_Yes", 2));
		WithRounds();
		Host.Frame();
		PlayerPrefs.SetInt("Pistol_Round", 0);
		// The tap registers as down but cannot shoot, so the zombie keeps its 100 health.
		Tap(fire);
		Assert.Equal(100, z.ZombieHealth);
		Assert.True(Shoot.down && !Shoot.canShoot);
		Assert.True(fire.active);
		// A negative reserve is expected to be clamped to 0. With no rounds and no reserve, Rounds
		// swaps the fire button for the disabled one.
		PlayerPrefs.SetInt("Pistol_Ammo", -3);
		Host.Frame();
		Assert.Equal((0, 0), (Pref("Pistol_Ammo"), Shoot.RoundAmount));
		Assert.False(fire.active);
		Assert.True(disabled.active);
	}

	[Fact]
	public void J25_FireHeldAtNothingSpendsARoundOncePerWaitTimeAndAShotBarrelExplodes()
	{
		Armory(null, ("SetWeapon", 2), ("P_Yes", 2));
		GameObject barrel = null, remains = null; AudioSource boom = null;
		Host.Build(() =>
		{
			barrel = Obj("barrel", "Barrel", pos: new Vector3(0, 1, 10));
			barrel.AddComponent<BoxCollider>();
			var h = barrel.AddComponent<HitMe>();
			h.explosion = Host.Prefab(Obj("explosion")); h.radius = Host.Prefab(Obj("radius"));
			h.soundClip = boom = barrel.AddComponent<AudioSource>(); h.barrel = Obj("model", parent: barrel);
			h.remains = remains = Obj("remains", parent: barrel);
			remains.active = false;
		});
		Host.Frame();
		var spawn = Host.Objects.First(o => o.name == "spawn");
		// Turning the spawn 180° aims away from the barrel, so these frames only spend one round,
		// from 10 to 9.
		spawn.transform.rotation = Quaternion.Euler(0, 180, 0);
		Host.Tap(fire); Host.Frames(5);
		Assert.Equal(9, Pref("Pistol_Round"));
		// Facing forward again, the next shot after the 0.4 s pistol waitTime hits the barrel 10
		// ahead. Rounds drop to 8, the remains show, the barrel is retagged and relayered, and its
		// sound plays once.
		spawn.transform.rotation = Quaternion.identity;
		Host.Seconds(0.4f);
		Assert.Equal(8, Pref("Pistol_Round"));
		Assert.True(remains.active);
		Assert.Equal(("sillan", 2, 1), (barrel.tag, barrel.layer, boom.PlayCount));
	}

	[Fact]
	public void J25_ReloadNeedsAFullRoundInReserveAndTakesReloadTime()
	{
		Armory(null, ("SetWeapon", 2), ("P_Yes", 2));
		Host.Frame();
		// Reload is refused unless the reserve holds a full 10-round magazine. With 9 in reserve
		// it fails even though only 6 are missing, yet the reload sound still plays.
		Prefs(("Pistol_Round", 4), ("Pistol_Ammo", 9));
		Tap(reload); Host.Seconds(3);
		Assert.Equal((4, 9, 1), (Pref("Pistol_Round"), Pref("Pistol_Ammo"), reloadSounds[2].PlayCount));
		Prefs(("Pistol_Ammo", 40));
		Tap(reload);
		Assert.True(weapons[2].animation.IsPlaying("Pistol_Reload"));
		// The pistol's reloadTime is 2 s. At 1.9 s rounds are unchanged; at 2.1 s they are 10 and
		// the 6 missing came from the reserve (40 → 34).
		Host.Seconds(1.9f);
		Assert.Equal(4, Pref("Pistol_Round"));
		Host.Seconds(0.2f);
		Assert.Equal((10, 34), (Pref("Pistol_Round"), Pref("Pistol_Ammo")));
		Assert.True(fire.animation.IsPlaying("ShootUp"));
	}

	[Fact]
	public void J25_CrosshairAndRadarLightUpForAZombie()
	{
		CrossHairBehave.Range = 50; Shoot.thickness = 0.2f; Health.LEAVE = false;
		GameObject on = null, off = null, wall = null, walker = null, near = null, far = null, itis = null, itsnot = null;
		Host.Build(() =>
		{
			Zombie("Torso");
			var ch = Obj("crosshair").AddComponent<CrossHairBehave>();
			// The crosshair ray starts at (0,1,0) and reaches the Torso collider at z 10, inside
			// range 50.
			ch.spawnpoint = Obj("spawn", pos: new Vector3(0, 1, 0)); ch.CH_Enabled = on = Obj("on"); ch.CH_Disabled = off = Obj("off");
			// The radar sits 50 below the rest, so its trigger sphere of radius 5 can only meet
			// the walker.
			var zone = Obj("radar", pos: new Vector3(0, -50, 0));
			zone.AddComponent<SphereCollider>().isTrigger = true; zone.GetComponent<SphereCollider>().radius = 5;
			var radar = zone.AddComponent<Radar_Detect>();
			radar.Crosshair_Active = near = Obj("near"); radar.Crosshair_UnActive = far = Obj("far");
			var td = zone.AddComponent<TriggerDetect>();
			td.itis = itis = Obj("itis"); td.itsnot = itsnot = Obj("itsnot");
			walker = Obj("walker", "Zombie", pos: new Vector3(0, -50, 20));
			walker.AddComponent<BoxCollider>();
		});
		Host.Frame();
		Assert.True(on.active && !off.active && !near.active && far.active);
		// A wall at z 5 blocks the ray, and the crosshair switches to disabled.
		Host.Build(() => { wall = Obj("wall", pos: new Vector3(0, 1, 5)); wall.AddComponent<BoxCollider>(); });
		Host.Frame();
		Assert.True(!on.active && off.active);
		// z 3 is inside the radius-5 sphere and z 20 is outside it. Radar and trigger markers
		// follow the walker in and out.
		walker.transform.position = new Vector3(0, -50, 3); Host.Frame();
		Assert.True(near.active && !far.active && itis.active && !itsnot.active);
		walker.transform.position = new Vector3(0, -50, 20); Host.Frame();
		Assert.True(!near.active && far.active && !itis.active && itsnot.active);
		// An untagged object inside the sphere does not count.
		walker.tag = "Untagged"; walker.transform.position = new Vector3(0, -50, 3); Host.Frame();
		Assert.True(!near.active && !itis.active);
		// With Health.LEAVE set, Radar_Detect still reacts to a zombie coming in, but
		// TriggerDetect keeps showing itsnot.
		walker.tag = "Zombie"; Health.LEAVE = true;
		walker.transform.position = new Vector3(0, -50, 20); Host.Frame();
		walker.transform.position = new Vector3(0, -50, 3); Host.Frames(2);
		Assert.True(near.active && !itis.active && itsnot.active);
	}

	[Fact]
	public void J25_WalkingCrossFadesTheWalkClipsAndTheAnimationHelpersPlay()
	{
		Shoot.Walking = Shoot.Standing = false; MSPFps_JS.RotateCoef = 0;
		GameObject player = null, arms = null, shovel = null, pistol = null;
		Host.Build(() =>
		{
			player = Obj("Player", "Player");
			// damp 0.5 is expected to be copied to MSPFps_JS.RotateCoef.
			player.AddComponent<ControlSmooth>().damp = 0.5f;
			arms = Obj("arms"); arms.AddComponent<Animation>();
			var ws = arms.AddComponent<WalkAndStop>(); ws.Walk = "Walk"; ws.Stop = "Idle";
			WeaponMan.curWeapon = Obj("weapon"); WeaponMan.curWeapon.AddComponent<Animation>();
			var sa = WeaponMan.curWeapon.AddComponent<SpeedAnimations>();
			sa.anim1 = "Shoot"; sa.anim1speed = 2; sa.anim1modifier = 1.5f; sa.anim2 = "Run"; sa.anim3speed = 0.5f;
			shovel = Obj("shovel"); shovel.AddComponent<Animation>(); shovel.AddComponent<testShov>();
			pistol = Obj("pistol"); pistol.AddComponent<Animation>(); pistol.AddComponent<AnimControl>().play = true;
		});
		Host.Frame();
		Assert.True(arms.animation.IsPlaying("Idle") && Shoot.Standing && !Shoot.Walking);
		Assert.Equal(0.5f, MSPFps_JS.RotateCoef);
		// A frame with movement plays Walk. The next frame without movement goes back to Idle.
		player.transform.position = new Vector3(0, 0, 1); Host.Frame();
		Assert.True(arms.animation.IsPlaying("Walk") && Shoot.Walking);
		Host.Frame();
		Assert.True(arms.animation.IsPlaying("Idle"));
		var anim = WeaponMan.curWeapon.animation;
		// anim1 speed is anim1speed × anim1modifier = 2 × 1.5 = 3 and anim2 gets 1. anim3speed
		// lands on the fixed clip "Weapon_Shovel_Attack4".
		Assert.Equal((3f, 1f, 0.5f), (anim["Shoot"].speed, anim["Run"].speed, anim["Weapon_Shovel_Attack4"].speed));
		Assert.True(shovel.animation.IsPlaying("Weapon_Shovel_Run"));
		// jack works as a one-shot trigger: it plays Attack1 and is cleared.
		shovel.GetComponent<testShov>().jack = true; Host.Frame();
		Assert.True(shovel.animation.IsPlaying("Weapon_Shovel_Attack1") && !shovel.GetComponent<testShov>().jack);
		// AnimControl plays the walk cycle once and then clears its play flag.
		Assert.Equal(new[] { "Pistol_WalkCycle" }, pistol.animation.Played);
		Assert.False(pistol.GetComponent<AnimControl>().play);
	}

	GameObject pistol, pistolOff, pistolReload, pistolModel, pistolFlash, ammoLabel, shotgun, shotgunOff, shotgunReload, shotgunModel, shotgunFlash;
	AudioSource pistolReloadSound, shotSound, shotgunReloadSound;

	/// <summary>The pistol's and the shotgun's HUDs: fire and reload buttons, ammo labels, the models' managers.</summary>
	ZombieAI Sidearms(string part)
	{
		// Resets the static flags these sidearm scripts share, so a shot or reload left over from
		// another test cannot block this one.
		Ammo2.EMPTY = Ammo.EMPTY = ShotgunReload.isreloading = Shoot_Adv.shotgun = PistolManagert.pShoot = PistolManagert.isLoading = false;
		ZombieAI z = null;
		Host.Build(() =>
		{
			if (part != null) z = Zombie(part);
			var spawn = Obj("spawn", pos: new Vector3(0, 1, 0));
			pistol = Button(0.9f, 0.2f, "pistolFire");
			var p = pistol.AddComponent<Shoot_Adv2>();
			MainCamera();
			p.spawnpoint = spawn; p.Splats = new[] { Host.Prefab(Obj("splat")) }; p.CurSplat = p.Splats[0];
			ammoLabel = Label("pistolAmmo");
			var a2 = ammoLabel.AddComponent<Ammo2>(); a2.Shoot = pistol; a2.Shoot_Disabled = pistolOff = Obj("pistolOff");
			pistolReload = Button(0.9f, 0.8f, "pistolReload");
			pistolReload.AddComponent<Reload2>();
			pistolReload.AddComponent<Reloadpistol>().sound = pistolReloadSound = pistolReload.AddComponent<AudioSource>();
			pistolModel = Obj("pistol"); pistolModel.AddComponent<Animation>(); pistolModel.AddComponent<PistolManagert>();
			pistolFlash = Obj("pistolFlash"); pistolFlash.AddComponent<startDisappera>();

			shotgun = Button(0.6f, 0.2f, "shotgunFire");
			var s = shotgun.AddComponent<Shoot_Adv>();
			s.spawnpoint = spawn; s.shotsound = shotSound = shotgun.AddComponent<AudioSource>();
			var a = Label("shotgunAmmo").AddComponent<Ammo>(); a.Shoot = shotgun; a.Shoot_Disabled = shotgunOff = Obj("shotgunOff");
			shotgunReload = Button(0.6f, 0.8f, "shotgunReload");
			shotgunReload.AddComponent<ShotgunReload>();
			shotgunReload.AddComponent<reloadshotgun>().sound = shotgunReloadSound = shotgunReload.AddComponent<AudioSource>();
			shotgunModel = Obj("shotgun"); shotgunModel.AddComponent<Animation>();
			shotgunModel.AddComponent<ShotgunManager>().flash = shotgunFlash = Obj("shotgunFlash");
			shotgunFlash.active = false;
		});
		// One frame so every component has started before the test taps.
		Host.Frame();
		return z;
	}

	[Fact]
	public void J26_PistolTapHitsTheZombiePartAndSpendsOneBullet()
	{
		startDisappera.shoot = false;
		var z = Sidearms("Head");
		Tap(pistol);
		// A pistol head hit deals 5 damage and sets injury 1. One bullet is spent, 40 → 39, and
		// the label shows 39.
		Assert.Equal((95, 1), (z.ZombieHealth, z.InjurySight));
		Assert.Equal((39, "39"), (Ammo2.AMMO, ammoLabel.guiText.text));
		Assert.True(pistolModel.animation.IsPlaying("PistolShoot"));
		Assert.True(startDisappera.shoot);
		Assert.Single(Host.Objects, o => o.name == "splat(Clone)");
		// cam is expected to come from the main camera.
		Assert.Same(Camera.main.transform, pistol.GetComponent<Shoot_Adv2>().cam);
		// 0.3 s later the pistol flash has turned itself off.
		Host.Seconds(0.3f);
		Assert.False(pistolFlash.active);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// The shotgun deals the same per-tag damage as the pistol, so after one shot from each the
	/// zombie has lost twice the amount. Boss takes nothing from either.
	/// </summary>
	[Theory]
	[InlineData("Head", 5, 1)]
	[InlineData("Torso", 2, 2)]
	[InlineData("Stomach", 3, 3)]
	[InlineData("Leg", 2, 4)]
	[InlineData("Arm_L", 1, 5)]
	[InlineData("Arm_R", 1, 6)]
	[InlineData("Boss", 0, 0)]
	public void J26_J27_PistolAndShotgunDamageTheHitPartByTag(string part, int damage, int injury)
	{
		var z = Sidearms(part);
		Tap(pistol);
		Assert.Equal((100 - damage, injury), (z.ZombieHealth, z.InjurySight));
		Host.Frame();
		Tap(shotgun);
		Assert.Equal((100 - 2 * damage, injury), (z.ZombieHealth, z.InjurySight));
		// Each gun spends one: pistol 40 → 39, shotgun 5 → 4.
		Assert.Equal((39, 4), (Ammo2.AMMO, Ammo.AMMO));
	}

	[Fact]
	public void J26_PistolMissSpendsABulletAndReloadsOnlyWhenEmpty()
	{
		Sidearms(null);
		Tap(pistol);
		Assert.Equal(39, Ammo2.AMMO);
		// Reloading with bullets left does nothing: no sound, and the model only ever played
		// PistolShoot.
		Tap(pistolReload); Host.Seconds(1.5f);
		Assert.Equal(0, pistolReloadSound.PlayCount);
		Assert.Equal(new[] { "PistolShoot" }, pistolModel.animation.Played);
		// A negative count is clamped to 0 and marked empty. The fire button swaps for the
		// disabled one.
		Ammo2.AMMO = -2; Host.Frame();
		Assert.Equal((0, "0", true), (Ammo2.AMMO, ammoLabel.guiText.text, Ammo2.EMPTY));
		Assert.True(!pistol.active && pistolOff.active);
		Tap(pistolReload);
		Assert.Equal(1, pistolReloadSound.PlayCount);
		Assert.True(pistolModel.animation.IsPlaying("PistolReload"));
		// The pistol reload takes 1 s: still 0 at 0.9 s, 40 at 1.1 s, and the buttons swap back.
		Host.Seconds(0.9f);
		Assert.Equal(0, Ammo2.AMMO);
		Host.Seconds(0.2f);
		Assert.Equal((40, false), (Ammo2.AMMO, Ammo2.EMPTY));
		Assert.True(pistol.active && !pistolOff.active);
	}

	[Fact]
	public void J27_ShotgunShotFlashesAndBlocksTheButtonForASecond()
	{
		var z = Sidearms("Stomach");
		Tap(shotgun);
		// Stomach hit: 3 damage, injury 3, ammo 5 → 4. The flash is on for this one frame only.
		Assert.Equal((1, 4, 97, 3), (shotSound.PlayCount, Ammo.AMMO, z.ZombieHealth, z.InjurySight));
		Assert.True(shotgunFlash.active && shotgunModel.animation.IsPlaying("ShotgunShoot"));
		Assert.False(ShotgunManager.canShoot || Shoot_Adv.shotgun);
		Host.Frame();
		Assert.False(shotgunFlash.active);
		// At 0.5 s the button is still blocked, so no sound plays and no shell is spent. After the
		// full second the next shot works, taking health from 97 to 94.
		Host.Seconds(0.5f); Tap(shotgun);
		Assert.Equal((1, 4), (shotSound.PlayCount, Ammo.AMMO));
		Host.Seconds(0.5f); Tap(shotgun);
		Assert.Equal((2, 3, 94), (shotSound.PlayCount, Ammo.AMMO, z.ZombieHealth));
		// Two taps in the same moment count as one shot, so ammo only goes from 3 to 2.
		Host.Seconds(1); Host.Tap(shotgun); Tap(shotgun);
		Assert.Equal((3, 2), (shotSound.PlayCount, Ammo.AMMO));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J27_EmptyShotgunReloadsFiveAfterOneAndAHalfSeconds()
	{
		Sidearms(null);
		// With the full 5 shells, reload does nothing: no sound and no clip.
		Tap(shotgunReload); Host.Seconds(2);
		Assert.Equal((0, 5), (shotgunReloadSound.PlayCount, Ammo.AMMO));
		Assert.Empty(shotgunModel.animation.Played);
		Ammo.AMMO = 1;
		// Firing the last shell empties the gun and swaps its button.
		Tap(shotgun);
		Assert.Equal((0, true), (Ammo.AMMO, Ammo.EMPTY));
		Assert.True(!shotgun.active && shotgunOff.active);
		Tap(shotgunReload);
		Assert.Equal(1, shotgunReloadSound.PlayCount);
		Assert.True(shotgunModel.animation.IsPlaying("ShotgunReload"));
		// The shotgun reload takes 1.5 s: 0 at 1.4 s, 5 at 1.6 s.
		Host.Seconds(1.4f);
		Assert.Equal(0, Ammo.AMMO);
		Host.Seconds(0.2f);
		Assert.Equal((5, false), (Ammo.AMMO, Ammo.EMPTY));
		Assert.True(shotgun.active && !shotgunOff.active);
	}
}

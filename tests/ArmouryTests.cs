/*
 * Drives the weapon scripts in small scenes: each test builds its objects inside Host.Build, moves
 * time with Host.Frame, Frames, Seconds and taps, then asserts on the scripts' static ammo and
 * state fields, on clones counted by name, and on what the stub Animation, AudioSource and
 * Rigidbody record. Static fields of the game scripts outlive a test, so a test clears the ones it
 * reads before building. The grenade scene is shared through instance fields that GrenadeScene
 * fills and two tests read. Several expected velocities equal a force or speed times 0.02 over
 * mass 1, the step the stub AddForce uses.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Weapons: flamethrower, grenade launcher, laser, grenades, turret, barrels and bullets (J28–J33).</summary>
public class ArmouryTests : SceneTest
{
	/// <summary>
	/// Wraps Obj in Host.Prefab to make the named template that the weapon scripts clone; the tests
	/// find the copies under the name plus "(Clone)".
	/// </summary>
	static GameObject Fab(string name, string tag = null) => Host.Prefab(Obj(name, tag));
	/// <summary>
	/// Matches the exact name, so a prefab and its clones are counted apart by the "(Clone)"
	/// suffix.
	/// </summary>
	static int Count(string name) => Host.Objects.Count(g => g.name == name);
	/// <summary>
	/// Single throws unless exactly one object matches, so this also asserts that the object is
	/// unique.
	/// </summary>
	static GameObject One(string name) => Host.Objects.Single(g => g.name == name);
	/// <summary>
	/// Passes when the two vectors are closer than tol (0.1 by default), and the failure message
	/// prints both.
	/// </summary>
	static void Near(Vector3 want, Vector3 got, float tol = 0.1f) => Assert.True((want - got).magnitude < tol, $"{want} != {got}");
	static (GameObject on, GameObject off) FireButtons() => (Button(0.8f, 0.2f, "fire"), Button(0.8f, 0.5f, "fireOff"));
	/// <summary>
	/// A Rigidbody plus a sphere collider of radius r, a trigger unless trigger is false, so the
	/// object moves by its velocity and can overlap others.
	/// </summary>
	static GameObject Body(GameObject go, float r = 0.1f, bool trigger = true)
	{
		go.AddComponent<Rigidbody>();
		var c = go.AddComponent<SphereCollider>(); c.radius = r; c.isTrigger = trigger;
		return go;
	}

	[Fact]
	public void J28_FlamethrowerTapBurnsFuelFlamesASecondAndRefuelsWhenEmpty()
	{
		// These statics keep their values between tests, so they are cleared before the scene is
		// built.
		FlameThrowerShoot.FLAME = false; FireAmmo.EMPTY = false; FtAnimman.rel = false;
		GameObject fire = null, off = null, reload = null, killit = null, label = null;
		ParticleEmitter flame = null, burning = null; Animation anim = null; AudioSource sound = null;
		Host.Build(() =>
		{
			(fire, off) = FireButtons(); reload = Button(0.2f, 0.2f, "reload");
			killit = Obj("killit"); killit.active = false;
			fire.AddComponent<FlameThrowerShoot>().killit = killit;
			label = Label(); var ammo = label.AddComponent<FireAmmo>(); ammo.Shoot = fire; ammo.Shoot_Disabled = off;
			reload.AddComponent<RelaodGas>(); sound = reload.AddComponent<AudioSource>(); reload.AddComponent<reloadgt>().sound = sound;
			flame = Obj("flame").AddComponent<ParticleEmitter>(); flame.gameObject.AddComponent<FlameTurnon>();
			burning = Obj("burning").AddComponent<ParticleEmitter>(); burning.gameObject.AddComponent<kILLzOMBIEfIRE>();
			var gun = Obj("gun"); anim = gun.AddComponent<Animation>(); gun.AddComponent<FtAnimman>();
		});
		Host.Frame();
		// One tap spends a charge (10 → 9), turns killit and the flame emitter on, and the label
		// shows 9.
		Tap(fire); Host.Frame();
		Assert.Equal((9, true, true, "9"), (FireAmmo.AMMO, killit.active, flame.emit, label.guiText.text));
		// After one second the flame is off again and the burning emitter has started.
		Host.Seconds(1);
		Assert.Equal((false, false, true), (killit.active, flame.emit, burning.emit));

		for (int i = 0; i < 9; i++) Tap(fire);
		Host.Frame();
		Assert.Equal((0, true, false, true), (FireAmmo.AMMO, FireAmmo.EMPTY, fire.active, off.active));
		// With the button hidden, a further tap spends nothing.
		Tap(fire);
		Assert.Equal(0, FireAmmo.AMMO);

		// Reload plays FTReload and the sound once; ammo is still 0 at 4.8 s and is 10 at 5.0 s,
		// so the refill lands in that window.
		Tap(reload); Host.Frame();
		Assert.True(anim.IsPlaying("FTReload"));
		Assert.Equal(1, sound.PlayCount);
		Host.Seconds(4.8f);
		Assert.Equal(0, FireAmmo.AMMO);
		Host.Seconds(0.2f);
		Assert.Equal((10, false, true, false), (FireAmmo.AMMO, FireAmmo.EMPTY, fire.active, off.active));
		// The refill stops the burning emitter but leaves its object alive, which Object's bool
		// conversion checks, since it is false only for null or destroyed objects.
		Assert.False(burning.emit);
		Assert.True(burning.gameObject);
	}

	[Fact]
	public void AnEarlierTapsStopEndsALaterFlame()
	{
		FlameThrowerShoot.FLAME = false;
		GameObject fire = null, killit = null;
		Host.Build(() => { fire = Button(); killit = Obj("killit"); fire.AddComponent<FlameThrowerShoot>().killit = killit; });
		Host.Frame();
		// A touch at (5, 5), away from the button, must not start the flame.
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.False(FlameThrowerShoot.FLAME);
		// The second tap comes 0.5 s after the first; at 1.02 s, only 0.52 s into the second
		// flame, FLAME is already off, so the first tap's one-second stop also ends the later
		// flame.
		Tap(fire); Host.Seconds(0.5f);
		Tap(fire); Host.Seconds(0.52f);
		Assert.Equal((false, false), (FlameThrowerShoot.FLAME, killit.active));
	}

	[Fact]
	public void ReloadButtonsIgnoreTapsWhileAmmoRemains()
	{
		// All three weapons still hold 3 rounds, so their reload buttons must do nothing.
		FireAmmo.EMPTY = Ammo3.EMPTY = lazerammo.EMPTY = false;
		FireAmmo.AMMO = Ammo3.AMMO = lazerammo.AMMO = 3;
		FtAnimman.rel = launcherman.launch = lasermanager.laz = false;
		var buttons = new[] { Button(0.2f, 0.2f), Button(0.5f, 0.2f), Button(0.8f, 0.2f) };
		var sounds = buttons.Select(b => b.AddComponent<AudioSource>()).ToArray();
		Host.Build(() =>
		{
			buttons[0].AddComponent<RelaodGas>(); buttons[0].AddComponent<reloadgt>().sound = sounds[0];
			buttons[1].AddComponent<reloadgrenade>(); buttons[1].AddComponent<reloadgren>().sound = sounds[1];
			buttons[2].AddComponent<reloadlaserbutton>(); buttons[2].AddComponent<reloadlaser>().sound = sounds[2];
		});
		foreach (var b in buttons) Tap(b);
		// 5.1 s outlasts the 5 s gas reload and the 2 s grenade and laser reloads, so any refill
		// would already have landed.
		Host.Seconds(5.1f);
		Assert.Equal(new[] { 3, 3, 3 }, new[] { FireAmmo.AMMO, Ammo3.AMMO, lazerammo.AMMO });
		Assert.Equal(new[] { false, false, false }, new[] { FtAnimman.rel, launcherman.launch, lasermanager.laz });
		Assert.All(sounds, s => Assert.Equal(0, s.PlayCount));
	}

	[Fact]
	public void J29_LauncherFiresGrenadesWithForce500AndReloadsFiveAfterTwoSeconds()
	{
		Ammo3.EMPTY = false; launcherman.launch = false;
		GameObject fire = null, off = null, reload = null, label = null;
		Animation anim = null; AudioSource sound = null;
		Host.Build(() =>
		{
			(fire, off) = FireButtons(); reload = Button(0.2f, 0.2f, "reload");
			// Rotated 90° about y, so the spawn's forward is +x.
			var spawn = Obj("spawn", pos: new Vector3(0, 1, 0)); spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
			var gl = fire.AddComponent<GrenadeLauhnch>(); gl.grenade = Body(Fab("shell")); gl.spawnpoint = spawn;
			label = Label(); var ammo = label.AddComponent<Ammo3>(); ammo.Shoot = fire; ammo.Shoot_Disabled = off;
			reload.AddComponent<reloadgrenade>(); sound = reload.AddComponent<AudioSource>(); reload.AddComponent<reloadgren>().sound = sound;
			var gun = Obj("launcher"); anim = gun.AddComponent<Animation>(); gun.AddComponent<launcherman>();
		});
		Host.Frame();
		Tap(fire);
		// The first shot takes 5 rounds to 4.
		Assert.Equal(4, Ammo3.AMMO);
		var shell = One("shell(Clone)");
		// A force of 500 over mass 1 times 0.02 gives 10 along +x; the 0.2 offset from the spawn
		// equals 10 units/s over one 0.02 s step.
		Near(new Vector3(10, 0, 0), shell.rigidbody.velocity, 0.01f);
		Near(new Vector3(0.2f, 1, 0), shell.transform.position, 0.01f);

		// Three more taps leave 1 round and 4 shells; two taps before a single frame both fire,
		// making 6 shells, while the counter stops at 0.
		for (int i = 0; i < 3; i++) Tap(fire);
		Host.Tap(fire); Host.Tap(fire); Host.Frame();
		Assert.Equal((0, 6, true, "0", false, true), (Ammo3.AMMO, Count("shell(Clone)"), Ammo3.EMPTY, label.guiText.text, fire.active, off.active));
		// Once the launcher is empty, a tap adds no shell.
		Tap(fire);
		Assert.Equal(6, Count("shell(Clone)"));

		Tap(reload);
		Assert.True(anim.IsPlaying("Launch"));
		Assert.Equal(1, sound.PlayCount);
		// The grenade reload lands between 1.9 s and 2.1 s, refilling 5 rounds.
		Host.Seconds(1.9f);
		Assert.Equal(0, Ammo3.AMMO);
		Host.Seconds(0.2f);
		Assert.Equal((5, false, true, false), (Ammo3.AMMO, Ammo3.EMPTY, fire.active, off.active));
	}

	[Fact]
	public void J30_LaserShootsWhenReadyShowsRaysHalfASecondAndReloadsTen()
	{
		lazerammo.EMPTY = false; lasermanager.laz = false; lasermanager.hasShot = false; startDisappera.shoot = false;
		GameObject fire = null, off = null, reload = null, ray = null, ray2 = null;
		Animation anim = null; AudioSource aud = null, sound = null;
		Host.Build(() =>
		{
			(fire, off) = FireButtons(); reload = Button(0.2f, 0.2f, "reload");
			// Both ray objects start hidden; a shot shows them.
			ray = Obj("ray"); ray2 = Obj("ray2"); ray.active = ray2.active = false;
			var sp = fire.AddComponent<shootplasma>(); sp.rayline = ray; sp.rayline2 = ray2; sp.aud = aud = fire.AddComponent<AudioSource>();
			var ammo = Label().AddComponent<lazerammo>(); ammo.Shoot = fire; ammo.Shoot_Disabled = off;
			reload.AddComponent<reloadlaserbutton>(); sound = reload.AddComponent<AudioSource>(); reload.AddComponent<reloadlaser>().sound = sound;
			var gun = Obj("laser"); anim = gun.AddComponent<Animation>(); gun.AddComponent<lasermanager>();
		});
		Host.Frame();
		Tap(fire); Host.Frame();
		Assert.Equal((9, 1, true, true, true), (lazerammo.AMMO, aud.PlayCount, ray.active, ray2.active, startDisappera.shoot));
		Assert.True(anim.IsPlaying("shootladdd"));
		// An immediate second tap is ignored, spending no ammo and playing no sound, because the
		// laser is not ready again.
		Tap(fire);
		Assert.Equal((9, 1), (lazerammo.AMMO, aud.PlayCount));
		Host.Seconds(0.5f);
		Assert.Equal((false, false), (ray.active, ray2.active));
		// Readiness is back by 2 s after the shot (0.5 + 1.5).
		Host.Seconds(1.5f);
		Assert.True(lasermanager.hasShot);

		// Nine shots 2.1 s apart spend the rest, 9 → 0 with 10 sounds in all; a tap after that
		// plays nothing.
		for (int i = 0; i < 9; i++) { Tap(fire); Host.Seconds(2.1f); }
		Assert.Equal((0, 10, true, false, true), (lazerammo.AMMO, aud.PlayCount, lazerammo.EMPTY, fire.active, off.active));
		Tap(fire);
		Assert.Equal(10, aud.PlayCount);

		Tap(reload);
		Assert.True(anim.IsPlaying("ReloadLazer"));
		Assert.Equal(1, sound.PlayCount);
		// The laser reload lands between 1.9 s and 2.1 s with ten rounds.
		Host.Seconds(1.9f);
		Assert.Equal(0, lazerammo.AMMO);
		Host.Seconds(0.2f);
		Assert.Equal((10, true, false), (lazerammo.AMMO, fire.active, off.active));
	}

	/// <summary>
	/// Filled by GrenadeScene and read afterwards by the tests that call it.
	/// </summary>
	GameObject throwBtn, unact, label, grenade, explosion, radius;
	AudioSource bang;

	void GrenadeScene(Vector3 spawnAt)
	{
		Host.Build(() =>
		{
			(throwBtn, unact) = FireButtons();
			// Rotated 90° about y, so grenades fly along +x.
			var spawn = Obj("spawn", pos: spawnAt); spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
			explosion = Fab("explosion"); explosion.AddComponent<Rigidbody>(); explosion.AddComponent<Throw>();
			radius = Fab("radius", "Killzone");
			grenade = Body(Fab("grenade"));
			var gb = grenade.AddComponent<GrenadeBombe>(); gb.explosion = explosion; gb.radius = radius;
			var g = throwBtn.AddComponent<Grenade>(); g.grenade = grenade; g.spawnpoint = spawn; g.speed = 50;
			label = Label(); var g1 = label.AddComponent<Grenade1>(); g1.throwsd = throwBtn; g1.unact = unact;
			var ex = Obj("exploded"); bang = ex.AddComponent<AudioSource>(); ex.AddComponent<IsGrenadeExploded>().ex = bang;
		});
	}

	[Fact]
	public void J31_ThrownGrenadeSpendsGrenadeAmmoAndExplodesAfterThreeSeconds()
	{
		IsGrenadeExploded.isEx = false;
		// Two grenades are stored under GrenadeAmmo; each throw spends one from PlayerPrefs, and
		// the label shows what is left.
		Prefs(("GrenadeAmmo", 2));
		GrenadeScene(Vector3.zero);
		Host.Frame();
		Tap(throwBtn); Host.Frame();
		Assert.Equal((1, "1"), (PlayerPrefs.GetInt("GrenadeAmmo"), label.guiText.text));
		// Speed 50 gives 1 along +x, which equals 50 × 0.02 over mass 1.
		Near(new Vector3(1, 0, 0), One("grenade(Clone)").rigidbody.velocity, 0.01f);
		// Fuse: there is no bang at 2.87 s and a bang by 2.93 s, with isEx back to false; the
		// grenade is swapped for the explosion and radius clones only within the next 0.1 s.
		Host.Seconds(2.87f);
		Assert.Equal(0, bang.PlayCount);
		Host.Seconds(0.06f);
		Assert.Equal((1, false), (bang.PlayCount, IsGrenadeExploded.isEx));
		Assert.Equal((1, 0), (Count("grenade(Clone)"), Count("explosion(Clone)")));
		Host.Seconds(0.1f);
		Assert.Equal((0, 1, 1), (Count("grenade(Clone)"), Count("explosion(Clone)"), Count("radius(Clone)")));
		// At 1 unit/s for about 3 s the grenade, and so the radius clone, sits near x = 3.
		Near(new Vector3(3, 0, 0), One("radius(Clone)").transform.position);
		Host.Frame();
		Near(new Vector3(100, 0, 0), One("explosion(Clone)").rigidbody.velocity, 0.01f);

		// The last throw brings ammo to 0, which hides the throw button and shows unact; a further
		// tap adds no grenade, so only the second throw's grenade remains.
		Tap(throwBtn); Host.Frame();
		Assert.Equal((0, false, true), (PlayerPrefs.GetInt("GrenadeAmmo"), throwBtn.active, unact.active));
		Tap(throwBtn);
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("GrenadeAmmo"), Count("grenade(Clone)")));
	}

	[Theory]
	[InlineData("Head", true)]
	[InlineData("Arm_R", true)]
	[InlineData("Zombie", false)]
	public void GrenadeExplodesAtOnceOnABodyPart(string tag, bool blows)
	{
		IsGrenadeExploded.isEx = false;
		Prefs(("GrenadeAmmo", 1));
		// The spawn sits at z = 5, where the part's unit box spans x 0 to 1, so the new grenade
		// starts inside it; Head and Arm_R blow it up within three frames, and Zombie does not.
		GrenadeScene(new Vector3(0, 0, 5));
		var part = Obj("part", tag, pos: new Vector3(0.5f, 0, 5)); part.AddComponent<BoxCollider>();
		Host.Frame();
		Tap(throwBtn); Host.Frames(3);
		Assert.Equal((blows ? 0 : 1, blows ? 1 : 0, blows ? 1 : 0), (Count("grenade(Clone)"), Count("explosion(Clone)"), Count("radius(Clone)")));
	}

	[Fact]
	public void ThrowGrenade2And3SpendTheirOwnCounts()
	{
		GameObject b2 = null, b3 = null, off2 = null, off3 = null, l2 = null, l3 = null;
		Host.Build(() =>
		{
			// Both buttons share one shell prefab and an unrotated spawn, so shells fly along +z.
			b2 = Button(0.2f, 0.2f); b3 = Button(0.5f, 0.2f); off2 = Obj(); off3 = Obj();
			var spawn = Obj("spawn"); var shell = Body(Fab("shell"));
			var t2 = b2.AddComponent<ThrowGrenade2>(); t2.grenade = shell; t2.spawnpoint = spawn; t2.speed = 100;
			var t3 = b3.AddComponent<ThrowGrenade3>(); t3.grenade = shell; t3.spawnpoint = spawn; t3.speed = 100;
			l2 = Label(); var g2 = l2.AddComponent<Grenade2>(); g2.throwsd = b2; g2.unact = off2;
			l3 = Label(); var g3 = l3.AddComponent<grenade3>(); g3.throwsd = b3; g3.unact = off3;
		});
		Host.Frame();
		Tap(b2); Tap(b3); Host.Frame();
		// One throw each takes GRENADES2 to 9 and GRENADES3 to 2, with two shells in all; speed
		// 100 gives 2 along +z.
		Assert.Equal((9, 2, "9", "2", 2), (Grenade2.GRENADES2, grenade3.GRENADES3, l2.guiText.text, l3.guiText.text, Count("shell(Clone)")));
		Near(new Vector3(0, 0, 2), Host.Objects.First(g => g.name == "shell(Clone)").rigidbody.velocity, 0.01f);
		// Three more throws take GRENADES3 to -1, and the asserts expect b3 still shown and off3
		// still hidden.
		Tap(b3); Host.Tap(b3); Host.Tap(b3); Host.Frames(2);
		Assert.Equal((-1, "-1", true, false), (grenade3.GRENADES3, l3.guiText.text, b3.active, off3.active));
		// Setting GRENADES2 to 0 directly is enough for Grenade2 to swap its buttons on the next
		// frame.
		Grenade2.GRENADES2 = 0; Host.Frame();
		Assert.Equal((false, true), (b2.active, off2.active));
	}

	[Fact]
	public void J32_SpawnedTurretAimsAtAZombieFiresOncePerSecondAndLeavesAfter30s()
	{
		GameObject button = null, zombie = null;
		Host.Build(() =>
		{
			button = Button();
			var prefab = Fab("turret"); var muzzle = Obj("muzzle", parent: prefab, pos: new Vector3(0, 1, 0));
			var bullet = Fab("bullet"); bullet.AddComponent<Rigidbody>(); bullet.AddComponent<timer>();
			var t = prefab.AddComponent<Turret>(); t.bulletPrefab = bullet; t.spawnPoint = muzzle.transform; t.speed = 100;
			t.sound = prefab.AddComponent<AudioSource>(); prefab.AddComponent<Animation>(); prefab.AddComponent<RmoveTurret>();
			var st = button.AddComponent<SpawnTurret>(); st.turretPrefab = prefab; st.spawn = Obj("spawn", pos: new Vector3(0, 0, 2)).transform;
			zombie = Obj("zombie", "Zombie", pos: new Vector3(10, 0, 2)); zombie.active = false;
		});
		// A stray touch at (5, 5) spawns nothing and leaves the button shown.
		Host.Touch(new Vector2(5, 5)); Host.Frame();
		Assert.Equal((0, true), (Count("turret(Clone)"), button.active));
		// A tap spawns one turret at the spawn point (0, 0, 2) and hides the button.
		Tap(button);
		var turret = One("turret(Clone)");
		Assert.False(button.active);
		Near(new Vector3(0, 0, 2), turret.transform.position, 0.01f);
		// While the zombie is inactive, the turret fires no bullets and does not turn in the first
		// 0.9 s.
		Host.Seconds(0.9f);
		Assert.Equal((0, 0f), (Count("bullet(Clone)"), turret.transform.eulerAngles.y));

		// The zombie at x = 10 shares the turret's z, so aiming along +x means a yaw of 90°; one
		// bullet follows within the second.
		zombie.active = true;
		Host.Seconds(1);
		Assert.Equal(90, turret.transform.eulerAngles.y, 0);
		Assert.Equal(1, Count("bullet(Clone)"));
		// One more second brings one more bullet and sound; speed 100 gives 2 along +x.
		Host.Seconds(1);
		Assert.Equal((2, 2), (Count("bullet(Clone)"), turret.GetComponent<AudioSource>().PlayCount));
		Near(new Vector3(2, 0, 0), Host.Objects.Last(g => g.name == "bullet(Clone)").rigidbody.velocity);

		// At 30.2 s (0.9 + 1 + 1 + 27.3) the turret plays Gone, and one second later it is
		// destroyed.
		Host.Seconds(27.3f);
		Assert.True(turret.animation.IsPlaying("Gone"));
		Host.Seconds(1);
		Assert.False(turret);
	}

	[Fact]
	public void J33_KillzoneExplodesABarrelOnceAndItsBlastKillsAZombie()
	{
		GameObject barrel = null, mesh = null, remains = null; AudioSource sound = null; ZombieAI zombie = null;
		Host.Build(() =>
		{
			// The barrel is a unit box at the origin; the zone at x = -1 with radius 0.6 reaches
			// its face at x = -0.5, 0.5 away, so the barrel blows without anything moving.
			barrel = Obj("barrel", "Barrel"); barrel.AddComponent<BoxCollider>();
			mesh = Obj("mesh", parent: barrel); remains = Obj("remains", parent: barrel); remains.active = false;
			// The blast prefab is a Killzone trigger sphere of radius 3.
			var blast = Fab("blast", "Killzone"); var c = blast.AddComponent<SphereCollider>(); c.radius = 3; c.isTrigger = true;
			blast.AddComponent<KillObj>();
			var h = barrel.AddComponent<HitMe>(); h.explosion = Fab("explosion"); h.radius = blast; h.barrel = mesh; h.remains = remains;
			h.soundClip = sound = barrel.AddComponent<AudioSource>();
			var z = Obj("zombie"); zombie = z.AddComponent<ZombieAI>(); zombie.enabled = false;
			// The head's box at x = 2.5 has its nearest point 2 from the barrel's centre, inside
			// the radius-3 blast, which takes the zombie's health to 0.
			var head = Obj("head", "Head", z, new Vector3(2.5f, 0, 0)); head.AddComponent<BoxCollider>(); head.AddComponent<ZoneDie>();
			var zone = Obj("zone", "Killzone", pos: new Vector3(-1, 0, 0)); c = zone.AddComponent<SphereCollider>(); c.radius = 0.6f; c.isTrigger = true;
		});
		Host.Frames(3);
		// After the blast the barrel is retagged "sillan" and put on layer 2, which the stub
		// raycasts skip, the mesh child is destroyed, and the remains show.
		Assert.Equal((1, 1, "sillan", 2), (Count("explosion(Clone)"), sound.PlayCount, barrel.tag, barrel.layer));
		Assert.Equal((false, true, 0), ((bool)mesh, remains.active, zombie.ZombieHealth));
		// 0.2 s later the blast clone is gone, and no second explosion or sound has followed.
		Host.Seconds(0.2f);
		Assert.Equal((0, 1, 1), (Count("blast(Clone)"), Count("explosion(Clone)"), sound.PlayCount));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData("Killzone", true, 15)]
	[InlineData("Zombie", false, 25)]
	public void OnlyAKillzoneBlowsBarrelsAndHurtsZombies(string tag, bool blows, int health)
	{
		HitMe barrel = null; ZombieAI zombie = null;
		Host.Build(() =>
		{
			barrel = Obj("barrel").AddComponent<HitMe>(); barrel.gameObject.AddComponent<BoxCollider>();
			barrel.explosion = Fab("explosion"); barrel.radius = Fab("radius"); barrel.barrel = Obj("mesh"); barrel.remains = Obj("remains");
			barrel.soundClip = barrel.gameObject.AddComponent<AudioSource>();
			zombie = Obj("zombie", pos: new Vector3(1, 0, 0)).AddComponent<ZombieAI>(); zombie.enabled = false; zombie.ZombieHealth = 25;
			zombie.gameObject.AddComponent<BoxCollider>(); zombie.gameObject.AddComponent<ZoneDie>().isb = true;
			// Radius 0.2 at x = 0.5 touches both the barrel's box (up to 0.5) and the zombie's
			// (from 0.5), so only the tag decides: Killzone blows the barrel and takes the zombie
			// from 25 to 15, and Zombie does neither.
			var zone = Obj("zone", tag, pos: new Vector3(0.5f, 0, 0)); var c = zone.AddComponent<SphereCollider>(); c.radius = 0.2f; c.isTrigger = true;
		});
		Host.Frames(2);
		Assert.Equal((blows, blows ? 1 : 0, health), (barrel.dead, Count("explosion(Clone)"), zombie.ZombieHealth));
	}

	[Fact]
	public void BulletsStopOnTheirTargetsOnly()
	{
		GameObject wall = null, wallShot = null, passShot = null;
		Host.Build(() =>
		{
			// TestShoot with poo set fires on its own; speed 500 gives 10 along +z from the origin
			// spawn.
			var bullet = Body(Fab("bullet")); bullet.AddComponent<BulletLife>().Blood = Fab("blood");
			var ts = Obj("gun").AddComponent<TestShoot>(); ts.bulletPrefab = bullet; ts.spawnpoint = Obj("spawn"); ts.speed = 500; ts.poo = true;
			// The zombie box's front face is at z = 4.5, which the bullet reaches in about 0.45 s,
			// leaving blood there.
			Obj("zombie", "Zombie", pos: new Vector3(0, 0, 5)).AddComponent<BoxCollider>();
			wall = Obj("wall", "wall", pos: new Vector3(3, 0, 5)); wall.AddComponent<BoxCollider>();
			// Two loose shots move along +z at 10: the one at x = 3 runs into the wall and is
			// destroyed, while the one starting at z = 8 is past everything and survives.
			wallShot = Body(Obj("shot", pos: new Vector3(3, 0, 0))); wallShot.AddComponent<DestroyBullet>();
			passShot = Body(Obj("shot", pos: new Vector3(0, 0, 8))); passShot.AddComponent<DestroyBullet>();
			wallShot.rigidbody.velocity = passShot.rigidbody.velocity = new Vector3(0, 0, 10);
		});
		Host.Frames(2);
		Assert.Equal(1, Count("bullet(Clone)"));
		Host.Seconds(0.6f);
		Assert.Equal((0, 1), (Count("bullet(Clone)"), Count("blood(Clone)")));
		Near(new Vector3(0, 0, 4.5f), One("blood(Clone)").transform.position, 0.25f);
		Assert.Equal((false, true), ((bool)wallShot, (bool)passShot));
	}

	[Fact]
	public void SpentObjectsRemoveThemselvesOnTime()
	{
		// Each object's expected lifetime in seconds.
		var life = new Dictionary<GameObject, float>();
		MeldaraScript meldara = null;
		Host.Build(() =>
		{
			life[Obj("timer").AddComponent<timer>().gameObject] = 3;
			var helmet = Obj("helmet"); helmet.AddComponent<HelmetDestroy>().time = 2; life[helmet] = 2;
			// The debris sits inside a Killzone box and the blast inside an RD box; their expected
			// lifetimes still hold there.
			var d = Obj("debris", pos: new Vector3(20, 0, 0)); d.AddComponent<Destroyit>().time = 1.5f; Body(d, 0.5f, false); life[d] = 1.5f;
			var k = Obj("blast", pos: new Vector3(-20, 0, 0)); k.AddComponent<KillObj>(); Body(k, 0.5f, false); life[k] = 0.1f;
			Obj("zone", "Killzone", pos: new Vector3(20, 0, 0)).AddComponent<BoxCollider>();
			Obj("rd", "RD", pos: new Vector3(-20, 0, 0)).AddComponent<BoxCollider>();
			life[Obj("DestroyBullet").AddComponent<DestroyBullet>().gameObject] = 4;
			life[Obj("BulletLife").AddComponent<BulletLife>().gameObject] = 5;
			var linked = Obj("linked"); meldara = Obj("meldara").AddComponent<MeldaraScript>(); meldara.thegameobjectblkah = linked;
			life[linked] = 2; life[meldara.gameObject] = 4;
		});
		float t = 0;
		// The sample times fall 0.05 s either side of each lifetime.
		foreach (var at in new[] { 0.05f, 0.15f, 1.45f, 1.55f, 1.95f, 2.05f, 2.95f, 3.05f, 3.95f, 4.05f, 4.95f, 5.05f })
		{
			Host.Seconds(at - t); t = at;
			// > binds tighter than ==, so the expected-alive flag is compared with the object's
			// bool conversion; for the helmet (2 s), 2.02 > 1.95 means it must exist at 1.95, and
			// at 2.05 it must be gone.
			foreach (var kv in life) Assert.True(kv.Value + 0.02f > t == kv.Key, $"{kv.Key.name} at {t}");
			// The meldara counter stays at 5 for as long as the object exists.
			if (meldara) Assert.Equal(5, meldara.livesasdffads);
		}
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(true, 100)]
	[InlineData(false, 0)]
	public void IgnorePlayerKeepsThePlayerOutOfItsTrigger(bool ignore, int lives)
	{
		Health.LIVES = 100;
		Host.Build(() =>
		{
			// The player is a solid sphere of radius 0.5 at the origin, and the trap's unit
			// trigger box at z = 3 spans 2.5 to 3.5.
			Body(Obj("Player", "Player"), 0.5f, false);
			var trap = Obj("trap", pos: new Vector3(0, 0, 3)); trap.AddComponent<BoxCollider>().isTrigger = true; trap.AddComponent<PlayerKillZone>();
			if (ignore) trap.AddComponent<IgnorePlayer>();
		});
		Host.Frame();
		// At 10 units/s for 0.5 s the player passes through the trap; without IgnorePlayer, lives
		// drop from 100 to 0, and with it they stay at 100.
		GameObject.FindWithTag("Player").rigidbody.velocity = new Vector3(0, 0, 10);
		Host.Seconds(0.5f);
		Assert.Equal(lives, Health.LIVES);
	}
}

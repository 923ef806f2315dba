// The start: plays the host's part. It registers the two scenes it uses as builders (objects and
// their inspector values), loads the menu, taps Play, and plays a survival round (Mode 1) for a
// simulated minute, tapping the pistol's fire button now and then while it points at something.
// The game's scripts do the rest.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Set while the scenes build and read by Main: play by Menu, fire and muzzle by Survival, so
	/// each holds the object from the scene built last.
	/// </summary>
	static GameObject play, fire, muzzle;

	/// <summary>
	/// The tag is set only when one is given, and the position is set after parenting, so pos is a
	/// world position even for a child.
	/// </summary>
	static GameObject Obj(string name, string tag = null, Vector3 pos = default, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = pos;
		return go;
	}

	/// <summary>
	/// Makes count objects named after their index, switched off unless asked: Many("Lives", 11)
	/// gives Lives0 to Lives10, all inactive.
	/// </summary>
	static GameObject[] Many(string name, int count, bool active = false)
	{
		var all = new GameObject[count];
		for (int i = 0; i < count; i++) { all[i] = Obj(name + i); all[i].active = active; }
		return all;
	}

	static void Menu()
	{
		// A GUITexture at 0.5, 0.5 sits in the middle of the screen, and Host.Tap touches the
		// centre of its screen rectangle.
		play = Obj("Play", pos: new Vector3(0.5f, 0.5f, 0));
		play.AddComponent<GUITexture>();
		var load = play.AddComponent<LoadLevel>();
		// The level name must match a scene registered in Main, since Host.Load finds builders by
		// name and builds nothing for an unknown one; the Loading object starts switched off.
		load.level = "Survival"; load.mode = 1; load.load = Obj("Loading"); load.load.active = false;
	}

	static GameObject Zombie()
	{
		var z = Obj("Zombie");
		z.AddComponent<Animation>();
		z.AddComponent<NavMeshAgent>();
		// Host's physics step does not move a kinematic body, so the NavMeshAgent does all the
		// moving. The body still counts in collision checks, which skip pairs of non-trigger
		// colliders that have no body.
		z.AddComponent<Rigidbody>().isKinematic = true;
		var ai = z.AddComponent<ZombieAI>();
		ai.ZombieNPC = z;
		ai.Animation1 = ai.ZombieAnimName = "walk"; ai.Animation3 = "attack1"; ai.Animation4 = "attack2"; ai.Animation5 = "attack3";
		ai.Animation6 = "hitArm"; ai.Animation7 = "hitStomach"; ai.Animation8 = "hitHead"; ai.Animation9 = "hitLeg";
		// The ragdoll and coin are taken out of the scene as prefabs, so they appear only when
		// instantiated.
		ai.DeadBodyRagDoll = Host.Prefab(Obj("Ragdoll"));
		ai.rewards = new[] { Host.Prefab(Obj("Coin")) };
		// Tagged hit colliders as children: a head sphere at 1.8 m, a torso box at 1.3 m and a leg
		// box at 0.5 m above the zombie's origin.
		Obj("Head", "Head", new Vector3(0, 1.8f, 0), z).AddComponent<SphereCollider>().radius = 0.25f;
		Obj("Torso", "Torso", new Vector3(0, 1.3f, 0), z).AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.6f, 0.4f);
		Obj("Leg", "Leg", new Vector3(0, 0.5f, 0), z).AddComponent<BoxCollider>().size = new Vector3(0.6f, 1f, 0.3f);
		// The finished zombie and its children also leave the scene, and Survival hands this one
		// prefab to all four zombie slots.
		return Host.Prefab(z);
	}

	static void Survival()
	{
		var cam = Obj("Main Camera", "MainCamera", new Vector3(0, 1.6f, 0));
		cam.AddComponent<Camera>(); cam.AddComponent<Animation>();
		Obj("Heartbeat", "Heart").AddComponent<AudioSource>();
		Obj("PlayerPos", "PlayerPos", new Vector3(0, 0, 1));
		// Layer 2 is Unity's Ignore Raycast layer. The trigger box is centred at (0, 1, 2) with
		// size 8 × 2 × 4, so it spans x from -4 to 4 and z from 0 to 4, in front of the player.
		var zone = Obj("AttackZone", "AttackZone", new Vector3(0, 1, 2)).AddComponent<BoxCollider>();
		zone.size = new Vector3(8, 2, 4); zone.isTrigger = true; zone.gameObject.layer = 2;

		var player = Obj("Player", "Player");
		player.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		player.AddComponent<MSPFps_JS>();
		var gm = player.AddComponent<GameManager>();
		gm.Player = player; gm.DirectionArrow = Obj("Arrow");
		var health = player.AddComponent<Health>();
		health.player = player; health.LivesGUI = Many("Lives", 11); health.BloodHalo = Many("Halo", 11);
		health.youdied = Obj("YouDied"); health.finalblood = Obj("FinalBlood"); health.ReplayMenu = Obj("Replay");
		health.youdied.active = health.finalblood.active = health.ReplayMenu.active = false;
		health.GUI_Layout = Obj("HUD"); health.GUI_Layout2 = Obj("HUD2");

		var spawner = player.AddComponent<Spawner>();
		// While disabled, the spawner gets no Start or Update from Host until something enables
		// it.
		spawner.enabled = false;
		spawner.zombie1 = spawner.zombie2 = spawner.zombie3 = spawner.zombie4 = Zombie();
		var points = new GameObject[7];
		// Seven points in a row far ahead: x steps by 0.5 from -1.5 to 1.5 while z steps from 26
		// to 32, so Spawn3 is at (0, 0, 29).
		for (int i = 0; i < 7; i++) points[i] = Obj("Spawn" + i, pos: new Vector3(-1.5f + i * 0.5f, 0, 26 + i));
		(spawner.point1, spawner.point2, spawner.point3, spawner.point4, spawner.point5, spawner.point6, spawner.point7) =
			(points[0], points[1], points[2], points[3], points[4], points[5], points[6]);
		spawner.WAVEGUI = Many("WaveGUI", 21); spawner.WaveInfo = Many("WaveInfo", 21);

		fire = Obj("Fire", pos: new Vector3(0.9f, 0.2f, 0));
		fire.AddComponent<GUITexture>();
		var pistol = fire.AddComponent<Shoot_Adv2>();
		// The muzzle has no parent and keeps its default rotation unless something turns it, so
		// Aimed casts from (0, 1.5, 0) along +z toward the spawn row.
		pistol.spawnpoint = muzzle = Obj("Muzzle", pos: new Vector3(0, 1.5f, 0));
		// Splats holds only CurSplat, the single splat prefab.
		pistol.CurSplat = Host.Prefab(Obj("Splat")); pistol.Splats = new[] { pistol.CurSplat };
		var ammo = Obj("AmmoText").AddComponent<GUIText>().gameObject.AddComponent<Ammo2>();
		ammo.Shoot = fire; ammo.Shoot_Disabled = Obj("FireDisabled");
		Obj("Left").AddComponent<GUIText>().gameObject.AddComponent<ZIL>();
		Obj("Kills").AddComponent<GUIText>().gameObject.AddComponent<AmountKilled>();
	}

	// A player fires only while the pistol points at something: a miss spends a round too.
	static bool Aimed() => Physics.Raycast(muzzle.transform.position, muzzle.transform.forward, out RaycastHit _, 10000);

	static void Main()
	{
		// Starts from empty state with seed 0, so every run draws the same random numbers.
		Host.Reset();
		Host.Scene("Menu", Menu);
		Host.Scene("Survival", Survival);
		Host.Load("Menu");
		// Runs Start on the menu's scripts before the tap. A queued touch is seen only in the next
		// Frame, which then clears the queue.
		Host.Frame();
		Host.Tap(play);
		Host.Frame();
		Console.WriteLine($"Menu: Play tapped, loaded \"{Host.LoadedLevel}\" in Mode {PlayerPrefs.GetInt("Mode")}");
		// With the default FrameTime of 0.02 s, this gives 50 frames per simulated second.
		int perSecond = (int)Math.Round(1 / Host.FrameTime);
		for (int second = 1; second <= 60; second++)
		{
			for (int f = 0; f < perSecond; f++)
			{
				// perSecond / 3 is integer division: 50 / 3 = 16, so taps fall on frames 0, 16, 32
				// and 48, four per second. Each tap also needs the fire button active and
				// something ahead.
				if (f % (perSecond / 3) == 0 && fire.active && Aimed()) Host.Tap(fire);
				Host.Frame();
			}
			Console.WriteLine($"{second,2}s  wave {Spawner.currentWave}  left {Spawner.LEFT}  kills {AmountKilled.ZombiesKilled}  lives {Health.LIVES}  XP {PlayerPrefs.GetInt("XP")}");
		}
	}
}

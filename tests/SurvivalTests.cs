/*
 * Builds a Mode 1 survival scene and runs it with Host time steps to check wave timing, wave
 * sizes, kill counting and the weapon unlocks that follow the kill count. The scene has a player,
 * seven spawn points in a row at z 30, twenty-one wave GUI and info objects, and one zombie prefab
 * placed in all four Spawner zombie slots. Spawner.currentWave and Spawner.killed are static, so
 * the tests set or read them directly. Each test gets a fresh scene from Survival(). Always and
 * UpWN are checked through PlayerPrefs keys and WeaponMan.weaponNo, and AmountKilled through its
 * static counter.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Survival waves, Mode 1 (J16).</summary>
public class SurvivalTests : SceneTest
{
	/// <summary>
	/// Returns the Spawner placed on the Player object. Every object is created inside a single
	/// Host.Build, so the spawner finds them all when it starts. The zombie, its ragdoll and its
	/// coin reward are registered as prefabs, so spawned zombies are clones of them.
	/// </summary>
	static Spawner Survival()
	{
		Spawner s = null;
		Host.Build(() =>
		{
			MainCamera();
			Obj("Player", "Player");
			Obj("PlayerPos", "PlayerPos", pos: new Vector3(0, 0, 1));
			var z = Obj("Zombie");
			z.AddComponent<Animation>(); z.AddComponent<NavMeshAgent>();
			var ai = z.AddComponent<ZombieAI>();
			ai.ZombieNPC = z; ai.DeadBodyRagDoll = Obj("Ragdoll"); ai.rewards = new[] { Obj("Coin") };
			Host.Prefab(ai.DeadBodyRagDoll); Host.Prefab(ai.rewards[0]); Host.Prefab(z);
			s = Obj("Player").AddComponent<Spawner>();
			s.zombie1 = s.zombie2 = s.zombie3 = s.zombie4 = z;
			// The points sit at x 0, 2, … 12 and z 30. J16 checks the first spawn position against
			// this same formula.
			var p = Enumerable.Range(0, 7).Select(i => Obj("Point" + i, pos: new Vector3(i * 2, 0, 30))).ToArray();
			(s.point1, s.point2, s.point3, s.point4, s.point5, s.point6, s.point7) = (p[0], p[1], p[2], p[3], p[4], p[5], p[6]);
			s.WAVEGUI = Objs(21, "WaveGUI");
			s.WaveInfo = Objs(21, "WaveInfo");
			// Every wave GUI starts inactive, so the tests can see which one the spawner switches
			// on.
			foreach (var g in s.WAVEGUI) g.active = false;
			Label("Left").AddComponent<ZIL>();
		});
		return s;
	}

	/// <summary>
	/// Looked up again on each call, so the result counts zombies spawned or destroyed since the
	/// last time step.
	/// </summary>
	static ZombieAI[] Zombies() => Host.Objects.Select(g => g.GetComponent<ZombieAI>()).Where(a => a != null).ToArray();

	[Fact]
	public void J16_SurvivalWaveAdvancesAfterAllKilled()
	{
		Prefs(("Mode", 1));
		var s = Survival();
		var zil = GameObject.FindGameObjectsWithTag("Untagged").First(g => g.name == "Left").guiText;

		// At 4.9 s wave 1 is set up with 5 zombies but none has spawned yet. 0.2 s later the first
		// zombie stands within 0.5 of one of the seven points.
		Host.Seconds(4.9f);
		Assert.Equal((1, 5, 0), (Spawner.currentWave, s.zombiesInWave, s.amountSpawned));
		Assert.True(s.WAVEGUI[1].active);
		Assert.Equal(new[] { 1 }, Enumerable.Range(0, 21).Where(i => s.WaveInfo[i].active));
		Host.Seconds(0.2f);
		Assert.Single(Zombies());
		Assert.Contains(Enumerable.Range(0, 7), i => Vector3.Distance(Zombies()[0].transform.position, new Vector3(i * 2, 0, 30)) < 0.5f);
		// Fifteen more seconds are enough for all five zombies of wave 1 to spawn. The "Left"
		// label then reads 5.
		Host.Seconds(15);
		Assert.Equal(5, s.amountSpawned);
		Assert.Equal(5, Zombies().Length);
		Assert.Equal("5", zil.text);

		// Killing four of the five leaves one: killed is 4 and the label reads 5 − 4 = 1.
		foreach (var z in Zombies().Take(4)) z.ZombieHealth = 0;
		Host.Frames(2);
		Assert.Equal((1, 4, "1"), (Spawner.currentWave, Spawner.killed, zil.text));
		Zombies()[0].ZombieHealth = 0;
		Host.Frames(4);
		// The fifth kill moves to wave 2. Its size is 10, the spawn and kill counters go back to
		// 0, and only WaveInfo[2] stays active.
		Assert.Equal((2, 10, 0, 0), (Spawner.currentWave, s.zombiesInWave, s.amountSpawned, Spawner.killed));
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 21).Where(i => s.WaveInfo[i].active));
		Assert.Equal("10", zil.text);
		// About 5 s into wave 2, its first zombie has spawned.
		Host.Seconds(5.1f);
		Assert.Equal(1, s.amountSpawned);
	}

	[Fact]
	public void Spawner_WaveSizesFollowTheTableAndStopPastWave20()
	{
		// Expected zombiesInWave for waves 1 to 20, indexed by wave − 1. For example, wave 5
		// expects 22.
		var sizes = new[] { 5, 10, 15, 15, 22, 28, 30, 32, 40, 46, 50, 55, 60, 65, 70, 75, 80, 85, 96, 100 };
		var s = Survival();
		// One frame lets Start run before WAVE() is called by hand for each wave.
		Host.Frame();
		for (int wave = 1; wave <= 20; wave++)
		{
			Spawner.currentWave = wave;
			s.WAVE();
			Assert.Equal(sizes[wave - 1], s.zombiesInWave);
			Assert.True(s.WAVEGUI[wave].active);
		}

		// The spawn timer is stopped, so amountSpawned changes only through the test. With 100
		// spawned and 100 killed, wave 20 counts as finished.
		s.CancelInvoke("SpawnEnemies");
		s.amountSpawned = Spawner.killed = 100;
		Host.Frames(2);
		// Past the table, wave 21 gets size 101. No zombie spawns after that, and amountSpawned
		// stays at 100.
		Assert.Equal((21, 101), (Spawner.currentWave, s.zombiesInWave));
		Host.Seconds(10);
		Assert.Equal(100, s.amountSpawned);
		Assert.Empty(Zombies());
	}

	[Fact]
	public void Always_UnlocksEachWeaponOnceAtItsKillCount()
	{
		var unlocks = new GameObject[5];
		Script<Always>(set: a => (a.UPistol, a.UShot, a.UChain, a.UMachine, a.UFlame) = (unlocks[0] = Obj("P"), unlocks[1] = Obj("SG"), unlocks[2] = Obj("CS"), unlocks[3] = Obj("MG"), unlocks[4] = Obj("FT")));
		foreach (var u in unlocks) u.active = false;
		var keys = new[] { "P_Yes", "SG_Yes", "CS_Yes", "MG_Yes", "FT_Yes" };
		// Kill counts paired by index with keys and unlocks. AK = 6 is below the first threshold
		// of 7, so the first frame unlocks nothing.
		var kills = new[] { 7, 22, 33, 40, 46 };
		ThisGame.AK = 6;
		Host.Frame();
		Assert.All(unlocks, u => Assert.False(u.active));
		for (int i = 0; i < 5; i++)
		{
			ThisGame.AK = kills[i];
			Host.Frame();
			// Reaching threshold i writes i + 2 to the key and to weaponNo. For example, 22 kills
			// set SG_Yes = 3 and select weapon 3. The next unlock must stay hidden.
			Assert.Equal((i + 2, i + 2, true), (PlayerPrefs.GetInt(keys[i]), WeaponMan.weaponNo, unlocks[i].active));
			Assert.False(i + 1 < 5 && unlocks[i + 1].active);
		}
		// A later frame at the same kill count must not switch the weapon back, so a manual choice
		// of 1 holds.
		WeaponMan.weaponNo = 1;
		Host.Frame();
		Assert.Equal(1, WeaponMan.weaponNo);

		// UpWN with adds set moves weaponNo from 1 to 2 and clears adds within two frames.
		var up = Script<UpWN>();
		up.adds = true;
		Host.Frames(2);
		Assert.Equal((2, false), (WeaponMan.weaponNo, up.adds));
	}

	[Fact]
	public void AmountKilled_RestartsEachSceneAndShowsTheCount()
	{
		// A count of 9 left over from earlier is expected to show as 0 after the first frame.
		// Color1 is expected to reach the label's material.
		AmountKilled.ZombiesKilled = 9;
		var label = Label();
		label.AddComponent<AmountKilled>().Color1 = new Color(1, 0, 0);
		Host.Frame();
		Assert.Equal(("0", 1f, 0f), (label.guiText.text, label.guiText.material.color.r, label.guiText.material.color.g));
		AmountKilled.ZombiesKilled = 3;
		Host.Frame();
		Assert.Equal("3", label.guiText.text);
	}
}

/*
 * Scene tests for round set-up: the "Mode" pref decides which of four player scripts and which
 * GUIs GameManager turns on, how the static strength value grows, and what the tutorial, spawn and
 * save-clearing scripts do to the player and the prefs. Each test fills a scene inside Host.Build,
 * then advances frames or seconds and asserts on enabled flags, active objects, statics and prefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level: round set-up (J15).</summary>
public class LevelTests : SceneTest
{
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void J15_GameManagerEnablesTheModeScript(int mode)
	{
		// The mode is seeded before the build so GameManager finds it on its first frame.
		Prefs(("Mode", mode));
		GameObject player = null, fixGui = null, defeatGui = null, timeGui = null, arrow = null;
		Spawner spawner = null; Defeat defeat = null; Fix fix = null; TimeChallenge time = null;
		Host.Build(() =>
		{
			player = Obj("Player", "Player");
			spawner = player.AddComponent<Spawner>(); defeat = player.AddComponent<Defeat>();
			fix = player.AddComponent<Fix>(); time = player.AddComponent<TimeChallenge>();
			// All four scripts start disabled, so whatever is enabled afterwards was switched on
			// by GameManager.
			spawner.enabled = defeat.enabled = fix.enabled = time.enabled = false;
			fixGui = Obj("FixGUI"); defeatGui = Obj("DefeatGUI"); timeGui = Obj("TimeGUI"); arrow = Obj("Arrow");
			fixGui.active = defeatGui.active = timeGui.active = false;
			var gm = Obj("GameManager").AddComponent<GameManager>();
			gm.Player = player; gm.FixGUI = fixGui; gm.DefeatGUI = defeatGui; gm.TimeGUI = timeGui; gm.DirectionArrow = arrow;
		});
		Host.Frame();

		// The scripts are expected in mode order, so mode 2 expects {false, true, false, false}:
		// exactly one script is enabled.
		Assert.Equal(new[] { mode == 1, mode == 2, mode == 3, mode == 4 }, new[] { spawner.enabled, defeat.enabled, fix.enabled, time.enabled });
		Assert.Equal(mode == 3, fixGui.active);
		Assert.Equal(mode == 2, defeatGui.active);
		Assert.Equal(mode == 4, timeGui.active);
		// Only mode 3 is expected to show the direction arrow, alongside its own GUI.
		Assert.Equal(mode == 3, arrow.active);
	}

	[Fact]
	public void GameManager_StrengthRisesOverTimeOrByWaveAndHurtCostsALifeEvery3s()
	{
		Prefs(("Mode", 4));
		// timeScale is zeroed first, so the assert below shows GameManager setting it back to 1.
		Time.timeScale = 0;
		var gm = Script<GameManager>(set: g => { g.Player = Obj("Player"); g.Player.AddComponent<TimeChallenge>().enabled = false; g.DirectionArrow = Obj("Arrow"); g.TimeGUI = Obj("TimeGUI"); });
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		// At 1.9 s of play the strength is still 0; by 18.1 s in total it is 2.
		Host.Seconds(1.9f);
		Assert.Equal(0, GameManager.addStrength);
		Host.Seconds(16.2f);
		Assert.Equal(2, GameManager.addStrength);

		Health.LIVES = 50;
		// With hurt set and LIVES at 50, three seconds cost exactly one life.
		gm.hurt = true;
		Host.Seconds(3);
		Assert.Equal(49, Health.LIVES);

		// Switching the pref to mode 1 mid-run makes the next frame copy the wave number, 7, into
		// addStrength.
		Prefs(("Mode", 1));
		Spawner.currentWave = 7;
		Host.Frame();
		Assert.Equal(7, GameManager.addStrength);
	}

	[Fact]
	public void J15_SetUpScriptsPlaceThePlayerAndClearTheSave()
	{
		// XP starts at 40 so that each wipe further down shows up as 0.
		Prefs(("XP", 40));
		GameObject player = null, prefab = null;
		SpawnStarter starter = null;
		Host.Build(() =>
		{
			player = Obj("Player", "Player");
			player.AddComponent<Spawner>();
			Obj("Tutorial").AddComponent<Tutorial>().Player = player;
			prefab = Host.Prefab(Obj("FPS Player", pos: new Vector3(3, 1, 4)));
			Obj("Instance").AddComponent<InstancePlayer>().Player = prefab;
			starter = Obj("Starter").AddComponent<SpawnStarter>();
			starter.Player = player;
			(starter.SP1, starter.SP2, starter.SP3, starter.SP4, starter.SP5, starter.SP6) =
				(Obj("SP1", pos: new Vector3(1, 0, 0)), Obj("SP2", pos: new Vector3(2, 0, 0)), Obj("SP3", pos: new Vector3(3, 0, 0)),
				Obj("SP4", pos: new Vector3(4, 0, 0)), Obj("SP5", pos: new Vector3(5, 0, 0)), Obj("SP6", pos: new Vector3(6, 0, 0)));
		});
		// InstancePlayer clones the prefab during the build, at the prefab's own position (3, 1,
		// 4).
		Assert.Contains(Host.Objects, g => g.name == "FPS Player(Clone)" && g.transform.position == new Vector3(3, 1, 4));

		Host.Frame();
		// On the first frame the Tutorial script sets the "Tutorial" pref to 1 and turns the
		// player's Spawner off.
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		Assert.False(player.GetComponent<Spawner>().enabled);
		// Two more frames let SpawnStarter move the player onto CurrentPoint, one of the six
		// points at x 1 to 6.
		Host.Frames(2);
		Assert.Equal(starter.CurrentPoint.transform.position.x, player.transform.position.x);
		Assert.InRange(player.transform.position.x, 1, 6);

		player.GetComponent<Spawner>().enabled = true;
		// A second Tutorial added once the pref is 1 is expected to leave the re-enabled Spawner
		// on.
		Obj("Tutorial 2").AddComponent<Tutorial>().Player = player;
		Host.Frame();
		Assert.True(player.GetComponent<Spawner>().enabled);

		Obj("pauseit").AddComponent<pauseit>();
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("XP"));
		// XP is seeded again so that deletePP's wipe is checked apart from pauseit's.
		Prefs(("XP", 40));
		Obj("deletePP").AddComponent<deletePP>();
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("XP"));
	}
}

/*
 * Plays each round script of the level through the simulated host and checks its timing, its
 * spawns, its HUD and its payout. Host.Build lays out a scene, Host.Frame, Frames and Seconds
 * advance the simulated clock, and the assertions read PlayerPrefs, the objects and static fields
 * on ZombieAI, Health, Fix, TimeCount and CansLeft. Those statics are not cleared by the base
 * constructor, so each test sets the ones it reads before building. Round<T> runs the test's own
 * setter first and then fills every field still empty by reflection, so anything a test sets by
 * hand is left alone.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level's rounds: kill count (J17), refuel (J18), time challenge (J19), delivery (J20).</summary>
public class RoundTests : SceneTest
{
	static GameObject Player()
	{
		// Starting at z -50 keeps the player outside every trigger until a test moves it onto a
		// can, a generator or an item.
		var p = Obj("Player", "Player", pos: new Vector3(0, 0, -50));
		p.AddComponent<BoxCollider>();
		return p;
	}

	static AudioSource Sound(string tag) => Obj(tag, tag).AddComponent<AudioSource>();

	/// <summary>
	/// Every spawn is cloned from a prefab called "zombie", so counting clones by name counts
	/// living spawns; hand-made zombies are not counted.
	/// </summary>
	static GameObject[] Zombies() => Host.Objects.Where(g => g.name == "zombie(Clone)").ToArray();

	// A round script on the Player with its inspector filled as the scene does: what the test sets, then a
	// named object for each GameObject left (hidden but the HUD and skull), four spots (y 9) per Transform
	// array, a win sound.
	static T Round<T>(GameObject player, Action<T> set = null) where T : MonoBehaviour => Script(player, (T r) =>
	{
		// Runs before the fill so the fields the test sets are no longer null and the loop below
		// skips them.
		set?.Invoke(r);
		// One shared prefab serves every zombie-named field the test leaves empty.
		var zombie = Host.Prefab(Obj("zombie"));
		int n = 0, g = 0;
		foreach (var f in typeof(T).GetFields())
		{
			var v = f.GetValue(r);
			// Fields whose names start with "current" stay null for the script to assign itself.
			if (f.FieldType == typeof(GameObject) && v == null && !f.Name.StartsWith("current"))
			{
				// n advances only for named objects, so the k-th such field sits at x = 10k, z
				// 100.
				var o = f.Name.StartsWith("zombie") ? zombie : Obj(f.Name, pos: new Vector3(n++ * 10, 0, 100));
				o.active = f.Name.StartsWith("GUI") || f.Name == "skull";
				f.SetValue(r, o);
			}
			// Matches only an empty array; a null Transform array is left as it is.
			if (v is Transform[] { Length: 0 })
			{
				g++;
				// g numbers the arrays from 1, so spot j of array g is at (20g + 3j, 9, 3j); spot
				// 2 of the second array lands at (46, 9, 6).
				f.SetValue(r, Enumerable.Range(0, 4).Select(j => Obj(f.Name + j, pos: new Vector3(20 * g + 3 * j, 9, 3 * j)).transform).ToArray());
			}
			// Any AudioSource still empty gets a "win"-tagged source, whose PlayCount the round
			// tests read as the win sound.
			if (f.FieldType == typeof(AudioSource) && v == null) f.SetValue(r, Sound("win"));
		}
	});

	// A generator (or delivery item): a 2-unit trigger carrying FixMyself with its 11-step gauge.
	static GameObject Generator(string name, bool on = false)
	{
		var g = Obj(name);
		g.active = on;
		var box = g.AddComponent<BoxCollider>();
		box.isTrigger = true; box.size = Vector3.one * 2;
		var f = g.AddComponent<FixMyself>();
		// Eleven gauge steps indexed 0 to 10; the gauge test expects exactly one of them lit, the
		// one matching percent.
		f.load = Enumerable.Range(0, 11).Select(i => Obj("load" + i)).ToArray();
		f.tot = Obj("tot"); f.done = Obj("done"); f.arrow = Obj("arrow"); f.lightd = Obj("light"); f.disableCol = box;
		f.lightd.AddComponent<Light>();
		return g;
	}

	static GameObject Zombie()
	{
		var z = Obj("zombie");
		z.AddComponent<NavMeshAgent>(); z.AddComponent<Animation>();
		var ai = z.AddComponent<ZombieAI>();
		// The ragdoll prefab also serves as the only reward the zombie can drop.
		ai.ZombieNPC = z; ai.Animation1 = "walk"; ai.DeadBodyRagDoll = Host.Prefab(Obj("ragdoll")); ai.rewards = new[] { ai.DeadBodyRagDoll };
		// Returning the prefab means only its clones, named "zombie(Clone)", are counted by
		// Zombies().
		return Host.Prefab(z);
	}

	/// <summary>
	/// Unset keys read as 0, so the tuple shows exactly what a round wrote.
	/// </summary>
	static (int, int, int) Rewards() => (PlayerPrefs.GetInt("XP"), PlayerPrefs.GetInt("Diamonds"), PlayerPrefs.GetInt("thisXP"));

	[Fact]
	public void J17_KillCountRoundEndsWhenTheTargetIsKilled()
	{
		// With DefeatNo 1 the kill target shown after the first spawn is "1", so one kill per
		// counted zombie is enough to finish.
		Prefs(("Mode", 2), ("FirstDefeat", 1), ("DefeatNo", 1), ("XP", 10), ("Diamonds", 5));
		ZombieAI.DEAD = Health.Freeze = false;
		Defeat d = null; GUIText count = null;
		Host.Build(() =>
		{
			Obj("target", "PlayerPos");
			// All four zombie slots share one prefab, so every spawn is the same enemy.
			d = Round<Defeat>(Player(), r => r.zombie1 = r.zombie2 = r.zombie3 = r.zombie4 = Zombie());
			count = Script<DefeatCount>(Label("count")).guiText;
		});
		Host.Seconds(1.02f);
		Assert.Equal(("1", true, false), (count.text, d.FixGUI.active, d.skull.active));
		// The first spawn appears at the spot the script picked as currentpoint.
		Assert.Equal(d.currentpoint.transform.position, Assert.Single(Zombies()).transform.position);
		Host.Seconds(14.5f);
		var zombies = Zombies();
		// spawns at 1, 5.75, 10.5, 15
		Assert.Equal(4, zombies.Length);
		// Zeroing health on every spawn kills them together, which drives DefeatAmount to 0 in two
		// frames.
		foreach (var z in zombies) z.GetComponent<ZombieAI>().ZombieHealth = 0;
		Host.Frames(2);
		Assert.Equal((0, "0"), (DefeatCount.DefeatAmount, count.text));
		Assert.True(d.MC.active && ZombieAI.DEAD && Health.Freeze);
		Assert.False(d.GUI1.active || d.GUI2.active);
		Host.Seconds(1);
		// XP 10 to 63 and Diamonds 5 to 20, with 100 written to thisXP.
		Assert.Equal((63, 20, 100), Rewards());
		// DefeatNo moves from 1 to 3, the win sound plays once, and the menu is not loaded yet.
		Assert.Equal((3, 1, null), (PlayerPrefs.GetInt("DefeatNo"), d.win.PlayCount, Host.LoadedLevel));
		Host.Seconds(1.1f);
		Assert.Equal("Menu", Host.LoadedLevel);
		Assert.True(d.splash.active);
		// The run is expected to log exactly this one message and no others.
		Assert.Equal(new[] { "Trying to Invoke method: Defeat.Place couldn't be called." }, Host.Errors);
	}

	[Theory]
	[InlineData(0, 0, "10", "+ 60xP")]
	[InlineData(1, 40, "40", "+ 90xP")]
	[InlineData(1, 150, "100", "+ 200xP")]
	public void J17_TargetSeedsAtTenAndIsCappedAtAHundred(int first, int defeatNo, string target, string reward)
	{
		Prefs(("FirstDefeat", first), ("DefeatNo", defeatNo));
		var t = Script<DefeatCount>(Label("count")).guiText;
		var r = Script<DefeatReward>(Label("reward")).guiText;
		Host.Frame();
		// Rows: no first defeat seeds the target at 10; a saved 40 is shown as it is; 150 is
		// capped at 100. Every row leaves FirstDefeat at 1.
		Assert.Equal((target, reward, 1), (t.text, r.text, PlayerPrefs.GetInt("FirstDefeat")));
	}

	[Fact]
	public void J18_RefuelRoundFixesThreeGeneratorsThenPaysAndReturnsToMenu()
	{
		Prefs(("XP", 10), ("Diamonds", 5));
		// amountFixed starts at 3 so the check after the first frame shows that the round resets
		// it to 0.
		Fix.FUEL = false; Fix.amountFixed = 3; CansLeft.cansLeftH = 0; ZombieAI.DEAD = Health.Freeze = false;
		// About 100 s of game time: 10 frames a second (Host.Reset restores the rate).
		Host.FrameTime = 0.1f;
		GameObject p = null; Fix fix = null; GUIText cans = null;
		Host.Build(() =>
		{
			p = Player(); Sound("Blip"); Sound("Fill");
			var can = Obj("can");
			can.AddComponent<SphereCollider>().isTrigger = true;
			can.AddComponent<PickupFuel>();
			fix = Round<Fix>(p, f => { f.FixObj1 = Generator("gen1"); f.FixObj2 = Generator("gen2"); f.FixObj3 = Generator("gen3"); f.fuelCan = Host.Prefab(can); });
			cans = Script<CansLeft>(Label("cans")).guiText;
		});
		Host.Frame();
		Assert.Equal((0, true, false), (Fix.amountFixed, fix.FixGUI.active, fix.skull.active));
		var gens = new[] { fix.FixObj1, fix.FixObj2, fix.FixObj3 };
		for (int n = 0; n < 3; n++)
		{
			// Generator n stays hidden until its can is picked up; those already fixed stay shown.
			Assert.Equal(Enumerable.Range(0, 3).Select(i => i < n), gens.Select(g => g.active));
			var can = Host.Objects.Single(g => g.name == "can(Clone)");
			// Cans come up only at canSpawn spots past the first.
			Assert.Contains(can.transform.position, fix.canSpawn.Skip(1).Select(t => t.position));
			p.transform.position = can.transform.position;
			Host.Frames(2);
			// A destroyed Unity object compares false, so this checks that the can was removed.
			Assert.False(can);
			Assert.True(gens[n].active);
			Assert.Equal(3 - n, CansLeft.cansLeftH);
			p.transform.position = gens[n].transform.position;
			// 32 s standing on the generator is enough to run its gauge out.
			Host.Seconds(32);
			Assert.Equal((n + 1, $"{n + 1}/3"), (Fix.amountFixed, cans.text));
		}
		Assert.True(fix.MC.active && ZombieAI.DEAD && Health.Freeze);
		Assert.False(fix.GUI1.active || fix.GUI2.active);
		Assert.Equal(0, CansLeft.cansLeftH);
		Assert.Equal(Fix.amountInLevel, Zombies().Length);
		// More than ten spawns are alive by the end of the round.
		Assert.True(Fix.amountInLevel > 10);
		Host.Seconds(1);
		// XP 10 to 160, Diamonds 5 to 30, thisXP 150.
		Assert.Equal((160, 30, 150), Rewards());
		Assert.Equal((1, null), (fix.win.PlayCount, Host.LoadedLevel));
		Host.Seconds(1.1f);
		Assert.Equal("Menu", Host.LoadedLevel);
		Assert.True(fix.splash.active);
		// Unlike the kill and time rounds, no error is expected here.
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J18_GaugeFallsOnlyWhileThePlayerStandsIn()
	{
		// These statics carry over from other tests, so they are reset before the build.
		Fix.amountFixed = 0; Fix.newFuel = false; Activeit.next2 = false;
		GameObject gen = null, p = null, hint = null; FixMyself f = null; AudioSource blip = null, fill = null;
		Host.Build(() =>
		{
			gen = Generator("gen", true);
			f = gen.GetComponent<FixMyself>();
			f.jim = true;
			p = Player(); blip = Sound("Blip"); fill = Sound("Fill");
			// A Zombie-tagged collider sits inside the generator's trigger from the start, and In
			// still reads false after the first frame, so it does not count as standing in.
			Obj("zombie", "Zombie").AddComponent<BoxCollider>();
			var a = Obj("hints").AddComponent<Activeit>();
			a.obj = Obj("hint1"); a.obj2 = hint = Obj("hint2");
			hint.active = false;
		});
		Host.Frame();
		var l = f.lightd.GetComponent<Light>();
		Assert.Equal((false, 0f), (f.In, l.intensity));
		p.transform.position = gen.transform.position;
		Host.Seconds(7);
		// After 7 s inside, percent is 8, the gauge and fill sound are on and the light is at 0.5.
		Assert.Equal((8, true, true, .5f), (f.percent, f.tot.active, fill.isPlaying, l.intensity));
		Assert.Equal(new[] { 8 }, Enumerable.Range(0, 11).Where(i => f.load[i].active));
		p.transform.position = new Vector3(0, 0, -50);
		Host.Seconds(6);
		// Six seconds away keep percent at 8 while the gauge hides and the fill sound stops.
		Assert.Equal((8, false, false), (f.percent, f.tot.active, fill.isPlaying));
		p.transform.position = gen.transform.position;
		Host.Seconds(24);
		// Reaching 0 shows done, hides the arrow and shows the second hint, but the fix is only
		// counted a second later.
		Assert.Equal((0, true, false, true, 0), (f.percent, f.done.active, f.arrow.active, hint.active, Fix.amountFixed));
		Host.Seconds(1);
		// The counted generator loses its tag and turns off both its collider and the script.
		Assert.Equal((1, true, "", false, false), (Fix.amountFixed, Fix.newFuel, gen.tag, f.disableCol.enabled, f.enabled));
		Assert.Equal((false, 1), (f.done.active, blip.PlayCount));
		Host.Seconds(2);
		Assert.False(hint.active);
	}

	[Theory]
	[InlineData(false, 11, 1)]
	[InlineData(true, 11, 0)]
	[InlineData(true, 10, 1)]
	public void J18_RoofMapsStopSpawningAboveTenEnemies(bool roof, int inLevel, int spawned)
	{
		Round<Fix>(Player(), f => f.roof = roof);
		Host.Frame();
		// Set after the first frame so the spawn check in the following second sees it.
		Fix.amountInLevel = inLevel;
		Host.Seconds(1);
		// Only a roof map with 11 enemies already in the level holds back the spawn; 10 on a roof
		// map, or 11 elsewhere, still spawn one.
		Assert.Equal(spawned, Zombies().Length);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void J18_GeneratorsTakeAPickedSpotsXAndZUnlessSewer(bool sewer)
	{
		var fix = Round<Fix>(Player(), f => { f.ifSewer = sewer; f.FixObj2 = Obj("gen2", pos: new Vector3(1, 2, 3)); });
		Host.Frames(2);
		var spot = fix.pos2[fix.rand2].position;
		// Round's spots all have y 9, so an expected y of 2 shows that only x and z are taken from
		// the spot.
		Assert.Equal(sewer ? new Vector3(1, 2, 3) : new Vector3(spot.x, 2, spot.z), fix.FixObj2.transform.position);
	}

	[Fact]
	public void J18_ArrowSteersToTheGeneratorTaggedDest()
	{
		GameObject gen = null, arrow = null, model = null; NavMeshAgent agent = null;
		Host.Build(() =>
		{
			gen = Generator("gen", true);
			gen.transform.position = new Vector3(30, 0, 40);
			Sound("Blip"); Sound("Fill");
			arrow = Obj("arrow", pos: new Vector3(1, 0, 1));
			arrow.transform.rotation = Quaternion.Euler(0, 90, 0);
			agent = arrow.AddComponent<NavMeshAgent>();
			arrow.AddComponent<ArrowDir>();
			model = Obj("model");
			model.AddComponent<ArrowNavControl>().Proxy = arrow;
		});
		Host.Frames(5);
		Assert.Equal(("Dest", false), (gen.tag, agent.enabled));
		// After five frames the agent already aims at the generator the script tagged Dest, though
		// it is still disabled.
		Assert.Equal(gen.transform.position, agent.destination);
		Host.Seconds(1.2f);
		Assert.True(agent.enabled);
		// Once enabled the agent has not moved the arrow, and the model copies the arrow's
		// rotation.
		Assert.Equal(new Vector3(1, 0, 1), arrow.transform.position);
		Assert.Equal(arrow.transform.rotation, model.transform.rotation);
	}

	[Fact]
	public void J19_TimeChallengePaysWhenTheClockRunsOut()
	{
		Prefs(("XP", 10), ("Diamonds", 5));
		// over starts true so the first frame must clear it for the clock to run.
		TimeCount.over = true; ZombieAI.DEAD = Health.Freeze = false;
		TimeChallenge tc = null; GUIText clock = null;
		Host.Build(() => { tc = Round<TimeChallenge>(Player()); clock = Script<TimeCount>(Label("clock")).guiText; });
		Host.Frame();
		// The clock starts at 1:59 and GameTime is written as 1.
		Assert.Equal(("1:59", 1, false), (clock.text, PlayerPrefs.GetInt("GameTime"), tc.MC.active));
		Assert.Equal((true, false), (tc.FixGUI.active, tc.skull.active));
		Host.Seconds(58.5f);
		// Eighteen spawns are up by the minute mark.
		Assert.Equal(("0:59", 18), (clock.text, Zombies().Length));
		Host.Seconds(59);
		Assert.True(TimeCount.over && tc.MC.active && ZombieAI.DEAD && Health.Freeze);
		Assert.False(tc.GUI1.active || tc.GUI2.active);
		Host.Seconds(1);
		// XP 10 to 210, Diamonds 5 to 55, thisXP 200.
		Assert.Equal((210, 55, 200), Rewards());
		Assert.Equal(("0:0", 1, null), (clock.text, tc.win.PlayCount, Host.LoadedLevel));
		Host.Seconds(1);
		// After the menu loads, GameTimeControl is 1 and GameTime stays 1.
		Assert.Equal(("Menu", 1, 1), (Host.LoadedLevel, PlayerPrefs.GetInt("GameTimeControl"), PlayerPrefs.GetInt("GameTime")));
		Assert.True(tc.splash.active);
		Assert.Equal(new[] { "Trying to Invoke method: TimeChallenge.Place couldn't be called." }, Host.Errors);
	}

	[Fact]
	public void J19_ClockReadsSavedMinutesAndRaisesOverOnce()
	{
		Prefs(("PlayedAlreadyG", 1), ("GameTime", 0));
		var clock = Script<TimeCount>(Label("clock")).guiText;
		Host.Frame();
		// With PlayedAlreadyG set and GameTime 0 the clock starts at 0:59.
		Assert.Equal(("0:59", false), (clock.text, TimeCount.over));
		Host.Seconds(59);
		Assert.True(TimeCount.over);
		TimeCount.over = false;
		Host.Seconds(1.5f);
		// Cleared by hand, over stays false after the clock reaches 0:0.
		Assert.Equal(("0:0", false, 0), (clock.text, TimeCount.over, PlayerPrefs.GetInt("GameTime")));
	}

	[Fact]
	public void J19_SeventhRunAddsFiveMinutes()
	{
		Prefs(("GameTimeControl", 6), ("GameTime", 3));
		TimeCount.over = true;
		Round<TimeChallenge>(Player());
		Host.Seconds(2.1f);
		// A counter of 6 wraps to 0 and GameTime grows from 3 to 8 once the menu loads.
		Assert.Equal(("Menu", 0, 8), (Host.LoadedLevel, PlayerPrefs.GetInt("GameTimeControl"), PlayerPrefs.GetInt("GameTime")));
	}

	[Fact]
	public void J20_DeliveryShowsItemsInTurnAndEndsAfterThree()
	{
		// Non-zero on purpose: the round must reset the shared counter to 0.
		Fix.amountFixed = 3;
		Host.FrameTime = 0.1f;
		GameObject p = null; Deliver d = null;
		Host.Build(() =>
		{
			p = Player(); Sound("Blip"); Sound("Fill");
			d = Round<Deliver>(p, r => { r.FixObj1 = Generator("item1"); r.FixObj2 = Generator("item2"); r.FixObj3 = Generator("item3"); });
		});
		var items = new[] { d.FixObj1, d.FixObj2, d.FixObj3 };
		Host.Seconds(0.3f);
		Assert.Equal((0, false, true, false), (Fix.amountFixed, d.MC.active, d.FixGUI.active, d.skull.active));
		var spot = d.pos1[d.rand1].position;
		// The first item takes its spot's x and z but keeps its own y of 0.
		Assert.Equal(new Vector3(spot.x, 0, spot.z), items[0].transform.position);
		for (int n = 0; n < 3; n++)
		{
			// Unlike the refuel round, item n is already shown when its turn starts (i <= n rather
			// than i < n).
			Assert.Equal(Enumerable.Range(0, 3).Select(i => i <= n), items.Select(g => g.active));
			p.transform.position = items[n].transform.position;
			Host.Seconds(32);
			Assert.Equal(n + 1, Fix.amountFixed);
		}
		Assert.True(d.MC.active);
		// The round sets MC right after the third item but loads the menu only about 2 s later.
		Assert.Null(Host.LoadedLevel);
		Host.Seconds(2);
		Assert.Equal("Menu", Host.LoadedLevel);
		Assert.True(d.splash.active);
		Assert.Empty(Host.Errors);
	}
}

/*
 * Checks zombie behaviour and visual scripts. ZombieAI covers chase, attack, injury, death and
 * boss minions. The simpler movers and helpers for the camera, particles, materials and animation
 * are checked next. Several scripts talk only through static fields such as Health.LIVES,
 * Spawner.killed, AnimationToDo.state and ZombieAI_Main.moveSpeed. xUnit builds a new test-class
 * instance for each test, so the constructor resets those fields every time. Zombie() builds the
 * usual ZombieAI scene and fills the paired body-part fields by reflection. The part names must
 * therefore match public fields on both PositionRagDoll and ZombieAI.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Zombies and looks: ZombieAI (J34), the other zombie movers (J35), camera and effects (J36).</summary>
public class ZombieTests : SceneTest
{
	public ZombieTests()
	{
		Health.LIVES = 100; GameManager.addStrength = 0; ThisGame.AK = 0;
		Spawner.killed = AmountKilled.ZombiesKilled = DefeatCount.DefeatAmount = Fix.amountInLevel = 0;
		Headshot.die = Headshot.hit = Headshot.splat = Headshot.yes = Italk.isSpeaking = Warn.activate = bloodplay.hitblood = false;
		AnimationToDo.state = 1; ZombieAI_Main.moveSpeed = 1; AI_WAYPOINTS.speed = 1;
	}

	/// <summary>
	/// Field names on PositionRagDoll; ZombieAI holds the same names with a "2" suffix.
	/// </summary>
	static readonly string[] Parts = { "Head", "Torso", "ArmUL", "ArmUR", "LegUL", "LegLL", "LegUR", "LegLR" };
	static GameObject Pf(string name) => Host.Prefab(Obj(name));
	static AudioSource Snd() => Obj("snd").AddComponent<AudioSource>();
	/// <summary>
	/// Spawned copies carry the "(Clone)" suffix, so this counts instances and not the prefab.
	/// </summary>
	static int Clones(string name) => Host.Objects.Count(g => g.name == name + "(Clone)");
	/// <summary>
	/// Compares by distance within tol and prints both vectors on failure.
	/// </summary>
	static void Near(Vector3 want, Vector3 got, float tol = 0.01f) => Assert.True((want - got).magnitude < tol, $"{want} != {got}");

	/// <summary>A zombie at the origin walking to PlayerPos (0,0,10), inside a 4-unit AttackZone; Player at z 30.</summary>
	static ZombieAI Zombie(Action<ZombieAI> set = null)
	{
		ZombieAI z = null;
		Host.Build(() =>
		{
			Obj("Player", "Player", pos: new Vector3(0, 0, 30));
			Obj("PlayerPos", "PlayerPos", pos: new Vector3(0, 0, 10));
			MainCamera();
			var zone = Obj("zone", "AttackZone", pos: new Vector3(0, 0, 10)).AddComponent<BoxCollider>();
			zone.isTrigger = true; zone.size = Vector3.one * 4;
			var go = Obj("Zombie");
			go.AddComponent<NavMeshAgent>(); go.AddComponent<SphereCollider>(); go.AddComponent<Animation>();
			z = go.AddComponent<ZombieAI>();
			z.ZombieNPC = go;
			z.Animation1 = "walk"; z.Animation3 = z.Animation4 = z.Animation5 = "attack";
			z.Animation6 = "h6"; z.Animation7 = "h7"; z.Animation8 = "h8"; z.Animation9 = "h9";
			z.rewards = new[] { Pf("Coin") };
			var rag = Obj("Ragdoll");
			var pr = rag.AddComponent<PositionRagDoll>();
			rag.AddComponent<HelmetMinus>().helmet = Obj("hat", parent: rag);
			for (int k = 0; k < 8; k++)
			{
				// GetField returns null for a name that does not exist, and SetValue would then
				// throw, so a wrong part name fails the build.
				typeof(PositionRagDoll).GetField(Parts[k]).SetValue(pr, Obj(Parts[k], parent: rag).transform);
				typeof(ZombieAI).GetField(Parts[k] + "2").SetValue(z, Obj(Parts[k], parent: go, pos: new Vector3(k, 1, 0)).transform);
			}
			z.DeadBodyRagDoll = Host.Prefab(rag);
			set?.Invoke(z);
		});
		return z;
	}

	[Fact]
	public void J34_ZombieChasesAttacksIsHitAndDies()
	{
		// TZK starts at 4, so the death can be seen as a move to 5.
		Prefs(("Mode", 1), ("Level", 1), ("TZK", 4));
		GameManager.addStrength = 2;
		AudioSource die = null, speak = null; GameObject helmet = null;
		var z = Zombie(z =>
		{
			z.zombieStrength = 10; z.ConstWorker = true;
			z.OptDestroyObj = helmet = Obj("helmet", parent: z.gameObject); z.OptSpawnObj = Pf("FallingHelmet");
			Obj("hs").AddComponent<Headshot>().diesounds = new[] { die = Snd() };
			var it = Obj("talk").AddComponent<Italk>(); it.sen1 = it.sen2 = it.sen3 = it.sen4 = speak = Snd();
		});
		var agent = z.GetComponent<NavMeshAgent>();
		Host.Seconds(1);
		// The agent speed is one of three values. After 1 s the zombie has moved that far along z.
		Assert.Contains(agent.speed, new[] { 1.7f, 2.8f, 4.3f });
		Assert.Equal(agent.speed, z.transform.position.z, 2);
		// strength 10 + addStrength 2 = 12 at level 1, and health is set to the same 12.
		Assert.Equal((12, 12), (z.zombieStrength, z.ZombieHealth));

		// By 7 s the zombie is in the zone: Proximity 2, agent stopped, and one hit of strength 12
		// takes LIVES from 100 to 88 with the camera hit clip.
		Host.Seconds(6);
		Assert.Equal((2, 0f, 88), (z.Proximity, agent.speed, Health.LIVES));
		Assert.True(Camera.main.animation.IsPlaying("CameraHit"));

		// A hit sets Proximity to 0, destroys the helmet and spawns one falling helmet. After 1.1
		// s the zombie is attacking again.
		z.InjurySight = 1; Host.Frame();
		Assert.Equal(0, z.Proximity);
		Assert.True(helmet == null);
		Assert.Equal(1, Clones("FallingHelmet"));
		Host.Seconds(1.1f);
		Assert.Equal(2, z.Proximity);

		// Poses are captured before death. The ragdoll clone must copy LegLR's position and Head's
		// rotation.
		var (leg, head) = (z.LegLR2.position, z.Head2.rotation);
		z.ZombieHealth = 0; Host.Frames(2);
		Assert.True(z == null);
		Assert.Equal((5, 1, 1, 1), (PlayerPrefs.GetInt("TZK"), Spawner.killed, AmountKilled.ZombiesKilled, ThisGame.AK));
		var rag = Host.Objects.Single(g => g.name == "Ragdoll(Clone)");
		Near(leg, rag.GetComponent<PositionRagDoll>().LegLR.position);
		Assert.Equal(head, rag.GetComponent<PositionRagDoll>().Head.rotation);
		Assert.True(rag.GetComponent<HelmetMinus>().helmet == null);
		Assert.Equal(1, Clones("Coin"));
		Assert.Equal((1, 1), (die.PlayCount, speak.PlayCount));
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Maps the InjurySight code to the last clip played: 1 and 2 play h8, 3 plays h7, 4 plays h9,
	/// 5 plays h6, and 10 falls to h7.
	/// </summary>
	[Theory]
	[InlineData(1, "h8")]
	[InlineData(2, "h8")]
	[InlineData(3, "h7")]
	[InlineData(4, "h9")]
	[InlineData(5, "h6")]
	[InlineData(10, "h7")]
	public void J34_HitOutsideTheZoneStopsThenChasesThePlayer(int sight, string clip)
	{
		var z = Zombie(z => z.ZombieAnimName = "hurt");
		var agent = z.GetComponent<NavMeshAgent>();
		Host.Frame();
		// Health 9 lets the hit land without killing.
		z.InjurySight = sight; z.ZombieHealth = 9; Host.Frame();
		Assert.Equal((0, clip), (z.Proximity, z.animation.Played[^1]));
		Host.Frame();
		Assert.True(z.animation.IsPlaying("hurt"));
		Assert.Equal(("Player", 0f), (z.CurrentTarget.tag, agent.speed));
		// After 1.1 s the zombie chases again with Proximity 1, back at navSpeedInitial.
		Host.Seconds(1.1f);
		Assert.Equal((1, z.navSpeedInitial), (z.Proximity, agent.speed));
	}

	/// <summary>
	/// Mode 1 adds to Spawner.killed unless the zombie is a minion. Mode 2 lowers DefeatCount and
	/// mode 3 lowers Fix.amountInLevel. Every row adds 1 to ThisGame.AK.
	/// </summary>
	[Theory]
	[InlineData(1, false, 1, 1, 0, 0)]
	[InlineData(1, true, 0, 1, 0, 0)]
	[InlineData(2, false, 0, 0, -1, 0)]
	[InlineData(3, false, 0, 0, 0, -1)]
	public void J34_DeathCountsByModeAndMinionsSkipScaling(int mode, bool minion, int killed, int zk, int defeat, int inLevel)
	{
		Prefs(("Mode", mode), ("Level", 5));
		GameManager.addStrength = 2;
		var z = Zombie(z => { z.isMinion = minion; z.zombieStrength = 3; });
		Host.Frame();
		// At level 5 with addStrength 2, a normal zombie ends at health 20 and strength 5, while a
		// minion ends at health 10 and strength 8.
		Assert.Equal(minion ? (10, 8) : (20, 5), (z.ZombieHealth, z.zombieStrength));
		z.ZombieHealth = 0; Host.Frame();
		Assert.Equal(new[] { killed, zk, defeat, inLevel, 1 },
			new[] { Spawner.killed, AmountKilled.ZombiesKilled, DefeatCount.DefeatAmount, Fix.amountInLevel, ThisGame.AK });
	}

	[Fact]
	public void J34_NoDamageOnceThePlayerIsDead()
	{
		var z = Zombie(z => z.transform.position = new Vector3(0, 0, 9));
		Host.Frame();
		// With DEAD set, a zombie already inside the zone still reaches Proximity 2 but does no
		// damage and no camera hit.
		ZombieAI.DEAD = true;
		Host.Seconds(1);
		Assert.Equal((2, 100), (z.Proximity, Health.LIVES));
		Assert.DoesNotContain("CameraHit", Camera.main.animation.Played);
	}

	[Fact]
	public void J34_BossWarnsScalesSpawnsMinionsAndDropsThreeRewards()
	{
		Prefs(("Level", 3));
		GameObject warning = null; AudioSource alarm = null;
		var z = Zombie(z =>
		{
			z.isBoss = true; z.zombieStrength = 10; z.GetComponent<NavMeshAgent>().speed = 0.2f;
			z.minionSpawn = Obj("spawn", pos: new Vector3(5, 0, 0));
			z.min1 = z.min2 = z.min3 = Pf("Minion"); z.minboom = Pf("Boom");
			z.end1 = z.end2 = z.end3 = z.gameObject; z.minReward1 = Pf("Gem"); z.minReward2 = Pf("Ammo");
			var w = Obj("warn").AddComponent<Warn>();
			w.warnobj = warning = Obj("warning"); warning.active = false; w.sound = alarm = Snd();
		});
		Host.Frame();
		// A level 3 boss goes from strength 10 to 16 with health 49 and keeps its preset agent
		// speed of 0.2. The warning shows and its alarm plays.
		Assert.Equal((16, 49, 0.2f), (z.zombieStrength, z.ZombieHealth, z.GetComponent<NavMeshAgent>().speed));
		Assert.True(warning.active && alarm.isPlaying);
		// The first minion and its boom appear at the spawn point by 5.1 s. The warning is off by
		// 7.1 s, and a second minion appears by 25.1 s.
		Host.Seconds(5.1f);
		Assert.Equal((1, 1), (Clones("Minion"), Clones("Boom")));
		Near(new Vector3(5, 0, 0), Host.Objects.First(g => g.name == "Minion(Clone)").transform.position);
		Host.Seconds(2);
		Assert.False(warning.active);
		Host.Seconds(18);
		Assert.Equal(2, Clones("Minion"));
		// Death drops one Gem, one Ammo and the usual Coin reward.
		z.ZombieHealth = 0; Host.Frame();
		Assert.Equal((2, 1, 1), (Clones("Gem"), Clones("Ammo"), Clones("Coin")));
	}

	[Fact]
	public void J34_SoundFlagsPlayOnceAndClear()
	{
		var s = Enumerable.Range(0, 6).Select(k => Snd()).ToArray();
		var text = Obj("HEADSHOT"); text.active = false;
		var hs = Script<Headshot>(null, h => { h.hitsounds = new[] { s[0] }; h.diesounds = new[] { s[1] }; h.splatSound = s[2]; h.sound = s[3]; h.text = text; });
		var talk = Script<Italk>(null, t => { t.sen1 = t.sen2 = t.sen3 = t.sen4 = s[4]; });
		Script<bloodplay>(null, b => b.audio2 = s[5]);
		Host.Frame();
		// Each raised flag plays its own sound once within two frames and is cleared. The die
		// sound s[1] stays silent because die was not raised.
		Headshot.hit = Headshot.splat = Headshot.yes = Italk.isSpeaking = bloodplay.hitblood = true;
		Host.Frames(2);
		Assert.Equal(new[] { 1, 0, 1, 1, 1, 1 }, s.Select(a => a.PlayCount));
		Assert.False(Headshot.hit || Headshot.splat || Headshot.yes || Italk.isSpeaking || bloodplay.hitblood);
		Assert.InRange(talk.Sentence, 1, 4);
		Assert.True(text.active);
		// The headshot text hides again within 2 s.
		Host.Seconds(2);
		Assert.False(text.active);
	}

	[Fact]
	public void J35_ZombieWalksClimbsTheBarricadeAndStopsAtThePlayer()
	{
		ZombieAI_Main.moveSpeed = 3;
		Obj("Player", "Player", pos: new Vector3(0, 0, 12)).AddComponent<SphereCollider>().isTrigger = true;
		// The barricade trigger at z 5 makes the zombie climb with state 4 and speed 1. The
		// trigger at z 2 without a tag must not.
		Obj("Barricade", "barricade", pos: new Vector3(0, 0, 5)).AddComponent<BoxCollider>().isTrigger = true;
		Obj("Other", pos: new Vector3(0, 0, 2)).AddComponent<SphereCollider>().isTrigger = true;
		var go = Obj("Zombie");
		go.AddComponent<SphereCollider>(); var anim = go.AddComponent<Animation>();
		var z = Script<ZombieAI_Main>(go, m => { m.target = Obj("Target", pos: new Vector3(0, 0, 20)).transform; m.myTransform = go.transform; m.rotationSpeed = 5; });
		Script<ClimbOver_Obstacle>(go); Script<AnimationToDo>(go);
		Host.Seconds(1);
		// At moveSpeed 3 the zombie reaches z 3 after 1 s.
		Assert.Equal(3, go.transform.position.z, 1);
		Assert.True(anim.IsPlaying("Take 001"));
		Host.Seconds(0.5f);
		Assert.Equal((4, 1), (AnimationToDo.state, ZombieAI_Main.moveSpeed));
		Assert.True(anim.IsPlaying("ClimbOver_LowObstacle"));
		Host.Seconds(2.5f);
		Assert.Equal((1, 1), (AnimationToDo.state, ZombieAI_Main.moveSpeed));
		Host.Seconds(5);
		// After climbing it walks on with state 1. Reaching the Player trigger at z 12 sets state
		// 2 and speed 0, and the zombie stays put playing Attack.
		Assert.Equal((2, 0), (AnimationToDo.state, ZombieAI_Main.moveSpeed));
		var at = go.transform.position;
		Host.Frames(5);
		Assert.Equal(at, go.transform.position);
		Assert.True(anim.IsPlaying("Attack"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J35_FifthBulletKillsAGenericZombie()
	{
		var z = Script<HitByBulletGen>(Obj("Z"), h => h.gameObject.AddComponent<SphereCollider>().isTrigger = true);
		var b = Obj("bullet", "bullet", pos: new Vector3(9, 0, 0)); b.AddComponent<SphereCollider>();
		// Moves the bullet into the zombie's trigger for one frame and back out for one frame, so
		// each call is a single entry.
		void Shot(string tag) { b.tag = tag; b.transform.position = Vector3.zero; Host.Frame(); b.transform.position = new Vector3(9, 0, 0); Host.Frame(); }
		Shot("bullet");
		Assert.Equal((4, 1, 1), (z.zombieLives, AnimationToDo.state, ZombieAI_Main.moveSpeed));
		Obj("radius", "zombie_contactRadius");
		// An entry by an untagged object leaves lives at 4.
		Shot("Untagged");
		Assert.Equal(4, z.zombieLives);
		for (int k = 0; k < 3; k++) Shot("bullet");
		// Four bullets in all take lives from 5 to 1, and set state 2 and speed 0.
		Assert.Equal((1, 2, 0), (z.zombieLives, AnimationToDo.state, ZombieAI_Main.moveSpeed));
		// Two bullets inside at once take lives to −1 and state 3. The object is gone 3 s later.
		b.transform.position = Vector3.zero; Obj("b2", "bullet").AddComponent<SphereCollider>(); Host.Frames(2);
		Assert.Equal((-1, 3), (z.zombieLives, AnimationToDo.state));
		Host.Seconds(3.1f);
		Assert.Equal((true, 3), (z == null, AnimationToDo.state));
	}

	/// <summary>
	/// Waypoints k = 1 to 5 sit at x = 10k on the axis. The victim is placed where each test needs
	/// it.
	/// </summary>
	static ZombieAI_ThirdOne ThirdOne(Vector3 at, Vector3 victim) => Script<ZombieAI_ThirdOne>(Obj("Z", pos: at), z =>
	{
		for (int k = 1; k <= 5; k++) typeof(ZombieAI_ThirdOne).GetField("wayPoint" + k).SetValue(z, Obj("wp" + k, pos: new Vector3(10 * k, 0, 0)).transform);
		z.victim = Obj("victim", pos: victim).transform; z.speed = 4; z.rotationSpeed = 50;
	});

	[Theory]
	[InlineData(1, 2)]
	[InlineData(2, 3)]
	[InlineData(3, 4)]
	[InlineData(4, 5)]
	[InlineData(5, 1)]
	public void J35_ThirdOneNearAWaypointHeadsForTheNext(int near, int next)
	{
		// Standing 3 from waypoint "near" with the victim far away selects the next waypoint.
		// Waypoint 5 wraps to 1.
		var z = ThirdOne(new Vector3(10 * near, 0, 3), new Vector3(0, 0, -100));
		Host.Frame();
		Assert.Equal(next, z.lastWaypoint);
	}

	[Fact]
	public void J35_ThirdOnePatrolsChasesAndAttacksByDistance()
	{
		// Near waypoint 2 with the victim out of reach, one frame of patrol moves it 0.04 toward
		// the waypoint.
		var z = ThirdOne(new Vector3(20, 0, 8), new Vector3(20, 0, -100));
		Host.Frame();
		Assert.Equal(2, z.lastWaypoint);
		Near(new Vector3(20, 0, 7.96f), z.transform.position);
		// A victim 10 away switches to chase: lastWaypoint becomes 0 and the zombie steps 0.04
		// toward the victim.
		z.victim.position = new Vector3(20, 0, 17.96f);
		Host.Frame();
		Assert.Equal(0, z.lastWaypoint);
		Near(new Vector3(20, 0, 8.04f), z.transform.position);
		// A victim 1 away stops it in place. After 2 s the recorded damage is 2.
		z.victim.position = new Vector3(20, 0, 9);
		Host.Seconds(2);
		Near(new Vector3(20, 0, 8.04f), z.transform.position);
		Assert.Equal(2, z.damage);
	}

	/// <summary>
	/// With a clear path the zombie turns 45° toward (10,0,10) and steps 0.04. A wall ahead turns
	/// it 25° without moving. Walls on both sides cancel the turn.
	/// </summary>
	[Theory]
	[InlineData(false, false, 45, 0.04f)]
	[InlineData(false, true, 0, 0.04f)]
	[InlineData(true, false, 25, 0)]
	[InlineData(true, true, 0, 0)]
	public void J35_ForthOneSteersByItsRays(bool ahead, bool sides, float yaw, float moved)
	{
		if (ahead) Obj("wall", pos: new Vector3(0, 0, 3)).AddComponent<BoxCollider>();
		if (sides) foreach (var x in new[] { -5, 5 }) Obj("wall", pos: new Vector3(x, 0, 0)).AddComponent<BoxCollider>();
		var z = Script<ZombieAI_ForthOne>(null, f => f.target = Obj("T", pos: new Vector3(10, 0, 10)).transform);
		Host.Frame();
		Assert.Equal(yaw, z.transform.eulerAngles.y, 2);
		Assert.Equal(moved, z.transform.position.magnitude, 3);
	}

	[Fact]
	public void J35_WalkPatrolsTheWaypointsAndChasesANearPlayer()
	{
		var player = Obj("Player", pos: new Vector3(0, 0, -100));
		var w = Script<ZombieAI_Walk>(Obj("Z"), w =>
		{
			w.gameObject.AddComponent<Rigidbody>(); w.gameObject.AddComponent<Animation>();
			w.waypoint = new[] { Obj("a", pos: new Vector3(0, 0, 10)).transform, Obj("b", pos: new Vector3(10, 0, 10)).transform };
			w.player = player.transform; w.detectplayerRadius = 50; w.speed = 5;
		});
		Host.Seconds(1);
		// At speed 5 toward waypoint a at z 10, it reaches about z 5 after 1 s.
		Near(new Vector3(0, 0, 5), w.transform.position, 0.2f);
		Host.Seconds(2);
		Assert.Contains("Take 001", w.animation.Played);
		// It reaches a, plays Take 001 and heads on toward b.
		Assert.True(w.transform.position.x > 3);
		Host.Seconds(1.5f);
		// After b it loops back toward a, so its x velocity is negative.
		Assert.True(w.rigidbody.velocity.x < -4);
		// A player 10 away, inside the detect radius of 50, draws a velocity of 5 straight at it.
		player.transform.position = w.transform.position + new Vector3(0, 0, -10);
		Host.Frame();
		Near(new Vector3(0, 0, -5), w.rigidbody.velocity);
		// At 4 units from the player it stops.
		player.transform.position = w.transform.position + Vector3.right * 4;
		Host.Frame();
		var at = w.transform.position;
		Host.Frames(5);
		Assert.Equal(at, w.transform.position);
		// With loop off and the player out of range, it stays put with zero velocity.
		w.loop = false; player.transform.position = new Vector3(0, 0, -100);
		Host.Frame();
		at = w.transform.position;
		Host.Seconds(1);
		Assert.Equal((at, Vector3.zero), (w.transform.position, w.rigidbody.velocity));
	}

	[Fact]
	public void J35_WaypointWalkerSetsSharedStateAndStopsAfterTheLast()
	{
		AI_WAYPOINTS.speed = 2;
		var go = Obj("Z");
		var body = go.AddComponent<Rigidbody>(); var anim = go.AddComponent<Animation>();
		Script<AI_WAYPOINTS>(go, w => { w.self = go; w.waypoint = new[] { Obj("a", pos: new Vector3(0, 0, 4)).transform, Obj("b", pos: new Vector3(4, 0, 4)).transform }; });
		Script<AnimationToDo>(go);
		// The first frame sets state 3 and moveSpeed 0 and plays Fall1. Take 001 follows on the
		// next frame.
		Host.Frame();
		Assert.Equal((3, 0), (AnimationToDo.state, ZombieAI_Main.moveSpeed));
		Assert.True(anim.IsPlaying("Fall1"));
		Host.Frame();
		Assert.True(anim.IsPlaying("Take 001"));
		// Within 5 s it stops within about 1 of the last waypoint.
		Host.Seconds(5);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.InRange((go.transform.position - new Vector3(4, 0, 4)).magnitude, 0, 1.05f);
	}

	[Fact]
	public void J35_WanderAIWandersAndPauseZombieKeepsItsParent()
	{
		var a = Script<WanderAI>();
		var holder = Obj("holder");
		Script<PauseZombie>(a.gameObject, p => p.newObject = holder);
		Host.Frame();
		var first = a.wayPoint;
		// The first wander target has y = 1 and lies within 47 horizontally of the origin.
		Assert.Equal(1, first.y);
		Assert.InRange(new Vector3(first.x, 0, first.z).magnitude, 0, 47);
		Assert.Same(holder.transform, a.transform.parent);
		// The frame count is capped at 500 so the loop ends even if the target never changes.
		for (int n = 0; n < 500 && a.wayPoint == first; n++) Host.Frame();
		Assert.NotEqual(first, a.wayPoint);
		// Exactly two logged lines contain " and ".
		Assert.Equal(2, Host.Logged.Count(l => l.Contains(" and ")));
	}

	[Fact]
	public void J36_CameraFollowsAndLooksAtItsTarget()
	{
		var cam = MainCamera(new Vector3(10, 0, -10));
		var target = Obj("Player", "Player", pos: new Vector3(10, 0, 0));
		target.transform.rotation = Quaternion.Euler(0, 90, 0);
		var rig = Script<SmoothFollow>(null, f => f.target = target.transform).transform;
		// The Rigidbody is there so the test can check that freezeRotation gets set.
		var look = Script<SmoothLookAt>(null, l => { l.target = target.transform; l.gameObject.AddComponent<Rigidbody>(); });
		// With smooth off, this looker faces the target within one frame.
		var snap = Script<SmoothLookAt>(null, l => { l.target = target.transform; l.smooth = false; });
		var label = Script<Follow>(null, f => { f.target = target.transform; f.cam = cam; }).transform;
		var shadow = Script<ShadowHandler>(Obj("shadow", pos: new Vector3(0, -1, 0)), s => s.pos = target).transform;
		Script<lockRot>(shadow.gameObject);
		var face = Script<FaceCamera>(null, f => f.Y = 180);
		var spawn = Obj("spawn", "SpawnFlash");
		var flash = Script<Flash>();
		Host.Frame();
		Assert.Equal(0.2f, rig.position.y, 3);
		Assert.Equal(79.2f, Math.Acos(Vector3.Dot(look.transform.forward, Vector3.right)) * Mathf.Rad2Deg, 1);
		Assert.True(look.rigidbody.freezeRotation);
		Near(Vector3.right, snap.transform.forward);
		Near(new Vector3(0.5f, 0.5f, 10), label.position);
		Near(new Vector3(10, -1, 0), shadow.position);
		Assert.Equal(Quaternion.identity, shadow.rotation);
		Near(Vector3.left, face.transform.forward);
		Assert.Same(spawn.transform, flash.transform.parent);
		// Behind a target at (10,0,0) facing +x, the follower settles near (0,5,0) and faces the
		// target. The smooth looker ends facing +x, and FaceCamera's object is gone.
		Host.Seconds(5);
		Near(new Vector3(0, 5, 0), rig.position, 0.05f);
		Near((target.transform.position - rig.position).normalized, rig.forward);
		Near(Vector3.right, look.transform.forward);
		Assert.True(face == null);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J36_EffectsFadeStopAndSetTheirLooks()
	{
		multitouch.multiTouchEnabled = ActiveScript.ButtonActive = false;
		var mat = new Material { color = new Color(1, 1, 1, 0.3f) };
		Texture2D t1 = new Texture2D(), t2 = new Texture2D();
		Script<FadeOutMaterial>(null, f => { f.mat1 = mat; f.time = 1; });
		var sparks = Obj("sparks").AddComponent<ParticleEmitter>(); Script<killParticles>(sparks.gameObject);
		var smoke = Obj("smoke").AddComponent<ParticleEmitter>(); Script<Particle_SetInitialStates>(smoke.gameObject);
		var decal = Obj("decal").AddComponent<Renderer>(); Script<randMat>(decal.gameObject, r => r.randTex = new[] { t1, t2 });
		var spin = Script<RandFlash>();
		var lens = Obj("lens"); lens.AddComponent<Renderer>(); var flare = lens.AddComponent<LensFlare>(); flare.brightness = 0.7f; Script<distortcontrol>(lens);
		var label = Label(); Script<colour>(label, c => c.color1 = new Color(1, 0, 0));
		Script<AutoRescaleGUI>(null, a => { a.screenWidth = 400; a.screenHeight = 240; });
		Script<multitouch>(); Script<ActiveScript>();
		Host.Frame();
		// The material's alpha starts at 0.3 and is expected to be 1 after the first frame. It
		// falls to about 0.5 near 2 s and to 0 by about 3.2 s.
		Assert.Equal(1, mat.color.a);
		Assert.Equal(10, smoke.Simulated);
		Assert.Contains(decal.material.mainTexture, new Texture[] { t1, t2 });
		Assert.InRange(spin.rotationLad, 1, 359);
		Assert.Equal(spin.rotationLad, spin.transform.eulerAngles.z, 2);
		Assert.Equal(0.7f, lens.renderer.material.GetFloat("_BumpAmt"));
		Assert.Equal(new Color(1, 0, 0), label.guiText.material.color);
		// The GUI matrix is expected to be scaled by 2 on both axes for the 400 × 240 reference
		// size.
		Assert.Equal((2f, 2f), (GUI.matrix.m00, GUI.matrix.m11));
		Assert.True(multitouch.multiTouchEnabled && ActiveScript.ButtonActive && sparks.emit);
		flare.brightness = 0.2f;
		// The distortion amount follows flare brightness, and the sparks have stopped emitting by
		// 0.35 s.
		Host.Seconds(0.35f);
		Assert.Equal(0.2f, lens.renderer.material.GetFloat("_BumpAmt"));
		Assert.False(sparks.emit);
		Host.Seconds(1.64f);
		Assert.Equal(0.5f, mat.color.a, 1);
		Host.Seconds(1.2f);
		Assert.Equal(0, mat.color.a);
		// By the end the sparks object has been destroyed.
		Assert.True(sparks == null);
	}

	[Fact]
	public void J36_AnimationScriptsPickClipsAndSpeeds()
	{
		var hero = Obj("hero"); var anim = hero.AddComponent<Animation>();
		Script<WalkSync>(hero, w => { w.anim1 = "walk"; w.anim2 = "run"; w.anim3 = "idle"; w.anim1speed = 1.5f; w.anim1modifier = 2; });
		var moving = Script<AmIMoving>(hero);
		var fade = Obj("fade").AddComponent<Animation>(); Script<FadebLack>(fade.gameObject);
		var door = Obj("door").AddComponent<Animation>(); Script<PlayAnimOnStart>(door.gameObject, p => p.anim = "Open");
		Host.Frame();
		// walk speed is 1.5 × 2 = 3. run and idle keep speed 1.
		Assert.Equal((3f, 1f, 1f), (anim["walk"].speed, anim["run"].speed, anim["idle"].speed));
		Assert.True(anim.IsPlaying("idle_gun") && fade.IsPlaying("FadBlack") && door.IsPlaying("Open"));
		moving.CharMoved = true; Host.Frame();
		Assert.True(anim.IsPlaying("Gun_Walk"));
		// A move of 11 counts as moving. A further move of 9 does not.
		hero.transform.position = new Vector3(11, 0, 0);
		Assert.True(moving.HasMoved());
		hero.transform.position = new Vector3(20, 0, 0);
		Assert.False(moving.HasMoved());
		Assert.Contains("Moving", Host.Logged);
	}

	[Theory]
	[InlineData(10, 0.035f)]
	[InlineData(40, 0.007f)]
	public void J36_DistortRipplesOnceAndScalesByDistance(float distDiv, float scale)
	{
		MainCamera();
		var sheet = Obj("ripple"); sheet.AddComponent<Animation>(); sheet.active = false;
		var lens = Obj("lens").transform; lens.localScale = new Vector3(1, 7, 1);
		var d = Script<setDistort>(null, s =>
		{
			s.target = Obj("boom", pos: new Vector3(0, 0, 10)); s.distortSheet = sheet.transform; s.distortSheet2 = lens;
			s.distDiv = distDiv; s.offset1 = 200; s.posput1 = -1; s.offset2 = 240; s.begin = true;
		});
		// begin is consumed after it starts the ripple.
		Host.Frames(2);
		Assert.False(d.begin);
		Assert.True(sheet.active && sheet.animation.IsPlaying("explosionRipple"));
		// distDiv 10 gives scale 0.035 and 40 gives 0.007, set on x and z. The lens's y of 7 is
		// kept.
		Assert.Equal(new Vector3(scale, 7, scale), lens.localScale);
		Assert.Equal(new Vector3(1, 1, 0), lens.localPosition);
		// The ripple sheet hides again within 1.3 s.
		Host.Seconds(1.3f);
		Assert.False(sheet.active);
	}

	[Fact]
	public void J36_FpsStatShowsTheAverageRateEachHalfSecond()
	{
		// Without a GUIText the script disables itself and logs an error. With one, the text stays
		// empty until the first half second and then shows the average rate to two decimals.
		var fps = Script<fpsStat>(Label("fps"));
		var bare = Script<fpsStat>();
		Host.Frame();
		Assert.False(bare.enabled);
		Assert.Contains("FramesPerSecond needs a GUIText component!", Host.Logged);
		Assert.Equal("", fps.guiText.text);
		Host.Seconds(0.5f);
		Assert.Equal("50.00", fps.guiText.text);
	}
}

// Stands in for the Unity player's loop. Host is not Unity's API: it is the host's side, with which
// the example and the tests build scenes, queue touches, keys and typed text, and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Pending { public MonoBehaviour target; public string method; public float due, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator it; public object wait; public int frame; public Coroutine handle; }

		/// <summary>Unscaled seconds a frame lasts.</summary>
		public static float FrameTime = 0.02f;
		public static int FrameCount { get; private set; }
		public static string LoadedLevel { get; private set; }
		public static List<string> OpenedUrls { get; } = new List<string>();
		public static bool QuitCalled { get; internal set; }
		public static List<string> Logged { get; } = new List<string>();
		public static List<string> Errors { get; } = new List<string>();
		public static TouchScreenKeyboard Keyboard { get; internal set; }

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly HashSet<GameObject> inScene = new HashSet<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string loadRequest;
		static int building;

		/// <summary>Clears the scene, scenes, prefs, time, input and all that was recorded.</summary>
		public static void Reset(int seed = 0)
		{
			scene.Clear(); inScene.Clear(); scenes.Clear(); touches.Clear(); keys.Clear(); invokes.Clear(); routines.Clear();
			doomed.Clear(); contacts.Clear(); loading.Clear(); OpenedUrls.Clear(); Logged.Clear(); Errors.Clear();
			Physics.ignored.Clear(); PlayerPrefs.DeleteAll();
			Input.current = new Touch[0]; Input.keys = new HashSet<KeyCode>();
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; FrameCount = 0; FrameTime = 0.02f;
			Random.rng = new System.Random(seed);
			AudioListener.pause = false; GUI.matrix = default;
			loadRequest = null; LoadedLevel = null; QuitCalled = false; Keyboard = null; building = 0;
			Screen.width = 800; Screen.height = 480;
			global::AndroidPurchases.Reset(); global::GPGSUnityPlugin.Reset(); global::AdMobUnityPlugin.Reset(); global::FacebookUnityPlugin.Reset();
		}

		public static void Seed(int seed) => Random.rng = new System.Random(seed);
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		// ---- scenes and prefabs ----

		/// <summary>Registers a scene's builder; its index is the order of registration.</summary>
		public static void Scene(string name, Action build) => scenes.Add((name, build));
		internal static string SceneName(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : "#" + index;
		internal static int LoadedIndex => scenes.FindIndex(s => s.name == LoadedLevel);

		/// <summary>Runs <paramref name="build"/> as a scene is built: Awake waits until all its objects stand.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) foreach (var b in Behaviours().ToList()) Awaken(b);
		}

		/// <summary>Loads a scene at once, as a level load does at the end of a frame.</summary>
		public static void Load(string name)
		{
			foreach (var g in scene.Where(g => g.transform.parent == null).ToList()) Kill(g);
			scene.Clear(); inScene.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); contacts.Clear(); loading.Clear();
			LoadedLevel = name;
			var s = scenes.FirstOrDefault(x => x.name == name);
			if (s.build != null) Build(s.build);
		}

		/// <summary>Takes an object and its children out of the scene: kept as a prefab to Instantiate.</summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (var g in Tree(go)) { g.prefab = true; inScene.Remove(g); scene.Remove(g); }
			return go;
		}

		public static IEnumerable<GameObject> Objects => scene.Where(g => !g.destroyed).ToList();
		internal static IEnumerable<GameObject> Running => scene.Where(g => g.Running).ToList();
		internal static bool InScene(GameObject g) => inScene.Contains(g);
		internal static void Join(GameObject g) { if (inScene.Add(g)) scene.Add(g); }
		static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

		// ---- input ----

		public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Began) =>
			touches.Add(new Touch { position = position, phase = phase, fingerId = touches.Count });

		/// <summary>Queues a touch on the middle of the object's GUITexture (or GUIText).</summary>
		public static void Tap(GameObject go, TouchPhase phase = TouchPhase.Began) =>
			Touch(go.GetComponent<GUIElement>().ScreenRect.center, phase);

		public static void Key(KeyCode key) => keys.Add(key);
		public static void Type(string text) { if (Keyboard != null) Keyboard.text = text; }

		// ---- frames ----

		public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }
		public static void Seconds(float seconds) => Frames((int)Math.Ceiling(seconds / FrameTime - 1e-4));

		public static void Frame()
		{
			FrameCount++;
			Input.current = touches.ToArray(); touches.Clear();
			Input.keys = new HashSet<KeyCode>(keys); keys.Clear();
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;

			var live = Behaviours().ToList();
			StartAll(live);
			// Unity steps physics and sends trigger and collision messages before Update. This
			// stub sends them after LateUpdate and OnGUI, so handlers see that frame's Update
			// already done.
			foreach (var b in live) if (b.started && Runs(b)) Send(b, "Update");
			RunInvokes();
			RunRoutines();
			// OnGUI is sent once per frame here, while Unity calls it for each GUI event, at least
			// twice per frame.
			foreach (var b in live) if (b.started && Runs(b)) { Send(b, "LateUpdate"); Send(b, "OnGUI"); }
			StepPhysics();
			StartAll(Behaviours().ToList());
			RunDestroys();
			foreach (var op in loading.ToList())
			{
				// Async loads advance a fixed 0.25 per frame and finish on the fourth Frame,
				// unlike Unity, where progress follows the real load.
				op.progress = Math.Min(1, op.progress + 0.25f);
				if (op.progress >= 1) { op.isDone = true; loading.Remove(op); loadRequest = op.level; }
			}
			if (loadRequest != null) { var l = loadRequest; loadRequest = null; Load(l); }
		}

		/// <summary>Awakens and starts the behaviours not started yet: at the top of a frame, and for objects made during it, before its destroys.</summary>
		static void StartAll(List<MonoBehaviour> live)
		{
			foreach (var b in live) Awaken(b);
			foreach (var b in live.Where(b => !b.started && Runs(b)).ToList())
			{
				b.started = true;
				if (Send(b, "Start") is IEnumerator e) StartCoroutine(b, e);
			}
		}

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.Running;
		static IEnumerable<MonoBehaviour> Behaviours() => scene.Where(g => g.Running).SelectMany(g => g.Live.OfType<MonoBehaviour>());

		static void Awaken(MonoBehaviour b)
		{
			if (b.awoken || building > 0 || b.destroyed || !b.gameObject.Running) return;
			b.awoken = true;
			Send(b, "Awake");
			Send(b, "Main");
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b) Awaken(b);
		}

		static MethodInfo Find(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (var x = t; x != null && x != typeof(MonoBehaviour) && m == null; x = x.BaseType)
				m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(mi => mi.Name == name && mi.GetParameters().Length <= 1).OrderBy(mi => mi.GetParameters().Length).FirstOrDefault();
			return methods[(t, name)] = m;
		}

		/// <summary>Calls a message by name, as Unity does; an exception is logged and the frame goes on.</summary>
		internal static object Send(MonoBehaviour b, string name, object arg = null)
		{
			var m = Find(b.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Error($"{b.GetType().Name}.{name}: {e.InnerException}"); return null; }
		}

		static void Error(string message)
		{
			if (!Errors.Contains(message)) Console.Error.WriteLine(message);
			Errors.Add(message);
		}

		// ---- invokes and coroutines (scaled game time) ----

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate)
		{
			if (Find(b.GetType(), method) == null) { Error($"Trying to Invoke method: {b.GetType().Name}.{method} couldn't be called."); return; }
			invokes.Add(new Pending { target = b, method = method, due = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour b, string method) =>
			invokes.RemoveAll(p => p.target == (object)b && (method == null || p.method == method));

		static void RunInvokes()
		{
			foreach (var p in invokes.Where(p => p.due <= Time.time + 1e-5f).OrderBy(p => p.due).ToList())
			{
				while (invokes.Contains(p) && p.due <= Time.time + 1e-5f)
				{
					if (p.target.destroyed) { invokes.Remove(p); break; }
					if (p.rate > 0) p.due += p.rate; else invokes.Remove(p);
					Send(p.target, p.method);
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			var r = new Routine { owner = owner, it = it, handle = new Coroutine() };
			Step(r);
			if (!r.handle.done) routines.Add(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.it.MoveNext(); }
			catch (Exception e) { Error($"{r.owner.GetType().Name} coroutine: {e}"); more = false; }
			if (!more) { r.handle.done = true; return; }
			r.frame = FrameCount;
			r.wait = r.it.Current is WaitForSeconds w ? Time.time + w.seconds : r.it.Current;
		}

		static void RunRoutines()
		{
			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || !r.owner.gameObject.Running) { routines.Remove(r); continue; }
				bool ready = r.wait switch
				{
					float at => Time.time + 1e-5f >= at,
					Coroutine c => c.done,
					AsyncOperation op => op.isDone,
					_ => FrameCount > r.frame,
				};
				if (!ready) continue;
				Step(r);
				if (r.handle.done) routines.Remove(r);
			}
		}

		// ---- physics ----

		internal static IEnumerable<Collider> Colliders() =>
			Running.SelectMany(g => g.Live.OfType<Collider>()).Where(c => c.enabled).ToList();

		static void StepPhysics()
		{
			float dt = Time.deltaTime;
			foreach (var g in Running)
			{
				var agent = g.GetComponent<NavMeshAgent>();
				if (agent && agent.enabled && agent.hasDestination && agent.updatePosition)
				{
					var d = agent.destination - g.transform.position;
					// Agents walk a straight line to the destination at constant speed, with no
					// path, acceleration, stopping distance or avoidance, unlike Unity's
					// NavMeshAgent, which follows a path over the nav mesh.
					float step = agent.speed * dt;
					if (d.magnitude <= step) g.transform.position = agent.destination;
					else g.transform.position += d.normalized * step;
				}
				var body = g.rigidbody;
				// Only velocity moves a body here: there is no gravity, drag or force, and nothing
				// is pushed apart on contact, unlike Unity's rigidbody simulation.
				if (body && !body.isKinematic) g.transform.position += body.velocity * dt;
			}

			var cs = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider a = cs[i], b = cs[j];
					if (a.gameObject == b.gameObject || Physics.ignored.Contains((a, b))) continue;
					var ra = a.attachedRigidbody; var rb = b.attachedRigidbody;
					if (ra != null && ra == rb) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					// A pair with a trigger counts even when neither side has a rigidbody, which
					// Unity requires for trigger messages. Pairs of plain colliders still need
					// one.
					if (!trigger && ra == null && rb == null) continue;
					if (a.Overlaps(b)) now.Add((a, b));
				}
			foreach (var (a, b) in now)
			{
				bool fresh = !contacts.Contains((a, b));
				// Only OnCollisionEnter is sent for solid contacts, while Unity also sends
				// OnCollisionStay and OnCollisionExit.
				if (a.isTrigger || b.isTrigger) { Message(a, fresh ? "OnTriggerEnter" : "OnTriggerStay", b); Message(b, fresh ? "OnTriggerEnter" : "OnTriggerStay", a); }
				else if (fresh) { Message(a, "OnCollisionEnter", new Collision { collider = b }); Message(b, "OnCollisionEnter", new Collision { collider = a }); }
			}
			foreach (var (a, b) in contacts.Where(p => !now.Contains(p)).ToList())
				if ((a.isTrigger || b.isTrigger) && !a.destroyed && !b.destroyed && a.gameObject.Running && b.gameObject.Running)
				{ Message(a, "OnTriggerExit", b); Message(b, "OnTriggerExit", a); }
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static void Message(Collider to, string name, object arg)
		{
			var targets = new List<GameObject> { to.gameObject };
			var body = to.attachedRigidbody;
			if (body != null && body.gameObject != to.gameObject) targets.Add(body.gameObject);
			foreach (var g in targets)
				foreach (var b in g.Live.OfType<MonoBehaviour>().ToList())
					if (Runs(b)) Send(b, name, arg);
		}

		// ---- Instantiate and Destroy ----

		internal static void Serialize(Component c)
		{
			foreach (var f in Fields(c.GetType()))
			{
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
				else if (f.FieldType.IsArray && f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField)))
						yield return f;
		}

		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			var src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component, Component)>();
			var copy = CloneTree(src, map, pairs);
			copy.name = src.name + "(Clone)";
			foreach (var (s, d) in pairs)
			{
				if (!(s is MonoBehaviour)) continue;
				((MonoBehaviour)d).enabled = ((MonoBehaviour)s).enabled;
				foreach (var f in Fields(s.GetType())) f.SetValue(d, Remap(f.GetValue(s), map));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var b in Tree(copy).SelectMany(g => g.Live.OfType<MonoBehaviour>()).ToList()) Awaken(b);
			return original is Component c ? map[c] : copy;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			go.selfActive = src.selfActive;
			map[src] = go; map[src.transform] = go.transform;
			go.transform.lpos = src.transform.lpos; go.transform.lrot = src.transform.lrot; go.transform.lscale = src.transform.lscale;
			foreach (var c in src.Live.Where(c => !(c is Transform)))
			{
				var d = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType(), true) : c.Copy();
				if (d is MonoBehaviour db) { db.awoken = db.started = false; }
				d.go = go; go.components.Add(d);
				map[c] = d; pairs.Add((c, d));
			}
			foreach (var child in src.transform.children.ToList())
			{
				var cc = CloneTree(child.gameObject, map, pairs);
				cc.transform.parent = go.transform;
				cc.transform.lpos = child.lpos; cc.transform.lrot = child.lrot; cc.transform.lscale = child.lscale;
			}
			return go;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			return v is Array arr ? arr.Clone() : v;
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			doomed.Add((obj, Time.time + t));
		}

		static void RunDestroys()
		{
			foreach (var d in doomed.Where(d => d.at <= Time.time + 1e-5f).ToList())
			{
				doomed.Remove(d);
				if (d.obj.destroyed) continue;
				if (d.obj is GameObject g) Kill(g);
				else if (d.obj is Component c) KillComponent(c);
				else d.obj.destroyed = true;
			}
		}

		static void Kill(GameObject g)
		{
			foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
			foreach (var c in g.Live.ToList()) KillComponent(c);
			g.destroyed = true;
			g.transform.parent?.children.Remove(g.transform);
			inScene.Remove(g); scene.Remove(g);
		}

		static void KillComponent(Component c)
		{
			if (c is MonoBehaviour b)
			{
				if (b.awoken) Send(b, "OnDestroy");
				invokes.RemoveAll(p => p.target == (object)b);
				routines.RemoveAll(r => r.owner == (object)b);
			}
			c.destroyed = true;
			if (!(c is Transform)) c.gameObject.components.Remove(c);
		}

		// ---- level loading ----

		internal static void RequestLoad(string name) => loadRequest = name;

		internal static AsyncOperation LoadAsync(string name)
		{
			var op = new AsyncOperation { level = name };
			loading.Add(op);
			return op;
		}
	}
}

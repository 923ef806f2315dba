// Stands in for Unity's built-in components: colliders, Rigidbody, NavMeshAgent, Camera, GUI
// elements, and blank animation, audio, particle, light and material parts that keep their state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A collider's bounds in world space: a sphere, or an axis-aligned box.</summary>
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		internal virtual bool IsSphere => false;
		internal virtual Vector3 Center => transform.position;
		internal virtual float Radius => 0.5f;
		internal virtual Vector3 HalfSize => Vector3.Scale(transform.lossyScale, Vector3.one) * 0.5f;

		internal Rigidbody attachedRigidbody
		{
			get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.rigidbody; if (r) return r; } return null; }
		}

		internal bool Contains(Vector3 p, float grow)
		{
			if (IsSphere) return (p - Center).magnitude < Radius + grow;
			var c = Center; var h = HalfSize;
			return Math.Abs(p.x - c.x) < h.x + grow && Math.Abs(p.y - c.y) < h.y + grow && Math.Abs(p.z - c.z) < h.z + grow;
		}

		/// <summary>Distance along a unit ray to this collider grown by <paramref name="grow"/>, or -1.</summary>
		internal float Cast(Vector3 o, Vector3 d, float grow)
		{
			if (Contains(o, grow)) return -1;
			if (IsSphere)
			{
				var oc = o - Center; float r = Radius + grow;
				float b = Vector3.Dot(oc, d), c = oc.sqrMagnitude - r * r, disc = b * b - c;
				if (disc < 0) return -1;
				float t = -b - (float)Math.Sqrt(disc);
				return t >= 0 ? t : -1;
			}
			var ctr = Center; var h = HalfSize + Vector3.one * grow;
			float tmin = 0, tmax = float.PositiveInfinity;
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, cc = { ctr.x, ctr.y, ctr.z }, hh = { h.x, h.y, h.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dd[i]) < 1e-8f) { if (Math.Abs(oo[i] - cc[i]) > hh[i]) return -1; continue; }
				float t1 = (cc[i] - hh[i] - oo[i]) / dd[i], t2 = (cc[i] + hh[i] - oo[i]) / dd[i];
				if (t1 > t2) (t1, t2) = (t2, t1);
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return -1;
			}
			return tmin;
		}

		internal bool Overlaps(Collider o)
		{
			if (IsSphere && o.IsSphere) return (Center - o.Center).magnitude < Radius + o.Radius;
			if (IsSphere || o.IsSphere)
			{
				var s = IsSphere ? this : o; var b = IsSphere ? o : this;
				var c = s.Center; var bc = b.Center; var h = b.HalfSize;
				var near = new Vector3(Mathf.Clamp(c.x, bc.x - h.x, bc.x + h.x), Mathf.Clamp(c.y, bc.y - h.y, bc.y + h.y), Mathf.Clamp(c.z, bc.z - h.z, bc.z + h.z));
				return (near - c).magnitude < s.Radius;
			}
			Vector3 a = Center, ah = HalfSize, bb = o.Center, bh = o.HalfSize;
			return Math.Abs(a.x - bb.x) < ah.x + bh.x && Math.Abs(a.y - bb.y) < ah.y + bh.y && Math.Abs(a.z - bb.z) < ah.z + bh.z;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		internal override bool IsSphere => true;
		internal override Vector3 Center => transform.TransformPoint(center);
		internal override float Radius { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Vector3 Center => transform.TransformPoint(center);
		internal override Vector3 HalfSize { get { var s = Vector3.Scale(transform.lossyScale, size) * 0.5f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float mass { get; set; } = 1;
		public bool freezeRotation { get; set; }
		public bool isKinematic { get; set; }
		/// <summary>A force over one physics step of 0.02 s, as ForceMode.Force applies it.</summary>
		public void AddForce(Vector3 force) => velocity += force / mass * 0.02f;
	}

	/// <summary>Walks its object straight toward destination at speed while enabled.</summary>
	public class NavMeshAgent : Behaviour
	{
		Vector3 dest;
		internal bool hasDestination;
		public float speed { get; set; } = 3.5f;
		public bool updatePosition { get; set; } = true;
		public Vector3 destination { get => hasDestination ? dest : transform.position; set { dest = value; hasDestination = true; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public float nearClipPlane { get; set; } = 0.3f;
		public static Camera main
		{
			get { foreach (var g in Host.Running) if (g.tag == "MainCamera") { var c = g.camera; if (c && c.enabled) return c; } return null; }
		}

		float TanHalf => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
		float Aspect => (float)Screen.width / Screen.height;

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(0.5f + 0.5f * l.x / (l.z * TanHalf * Aspect), 0.5f + 0.5f * l.y / (l.z * TanHalf), l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float vx = s.x / Screen.width, vy = s.y / Screen.height;
			var l = new Vector3((2 * vx - 1) * s.z * TanHalf * Aspect, (2 * vy - 1) * s.z * TanHalf, s.z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			var near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class AnimationState
	{
		public bool enabled { get; set; }
		public float speed { get; set; } = 1;
	}

	/// <summary>Blank animation: tracks which clip plays and every clip asked for.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<string> played = new List<string>();
		string playing;

		public IReadOnlyList<string> Played => played;
		public bool IsPlaying(string name) => playing == name;

		public AnimationState this[string name]
		{
			// An unknown name gets a fresh state here, whereas Unity's indexer returns null for a
			// clip the component does not hold.
			get { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState(); return s; }
		}
		/// <summary>Plays the clip; the others on the layer stop, as they do once a cross-fade ends.</summary>
		public bool Play(string animation)
		{
			// Any name plays and true is returned, whereas Unity returns false for a clip it does
			// not have.
			foreach (var s in states.Values) s.enabled = false;
			playing = animation; played.Add(animation); this[animation].enabled = true;
			return true;
		}
		/// <summary>
		/// Switches at once with no blend, whereas Unity fades over a default of 0.3 s.
		/// </summary>
		public void CrossFade(string animation) => Play(animation);
		/// <summary>
		/// Plays at once rather than waiting for the current clip to end, as Unity's queued play
		/// does.
		/// </summary>
		public AnimationState CrossFadeQueued(string animation) { Play(animation); return this[animation]; }
		public void Stop(string name) { if (playing == name) playing = null; this[name].enabled = false; }

		internal override Component Copy()
		{
			var a = (Animation)MemberwiseClone();
			a.states = new Dictionary<string, AnimationState>(); a.played = new List<string>(); a.playing = null;
			return a;
		}
	}

	public class AudioClip : Object { }

	/// <summary>Blank audio: keeps whether it plays and how often it was started.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public int PlayCount { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop is called, because no clip length runs out here as it
		/// does in Unity.
		/// </summary>
		public void Play() { isPlaying = true; PlayCount++; }
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => PlayCount++;
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public float Simulated { get; private set; }
		public void Simulate(float deltaTime) => Simulated += deltaTime;
	}

	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1;
	}

	public class LensFlare : Behaviour
	{
		public float brightness { get; set; } = 1;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
		public float GetFloat(string propertyName) => floats.TryGetValue(propertyName, out var v) ? v : 0;
		internal Material Copy() { var m = new Material { color = color, mainTexture = mainTexture }; foreach (var kv in floats) m.floats[kv.Key] = kv.Value; return m; }
	}

	public class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public Material material { get => mat ??= new Material(); set => mat = value; }
		internal override Component Copy() { var r = (Renderer)MemberwiseClone(); r.mat = mat?.Copy(); return r; }
	}

	public class GUIElement : Behaviour
	{
		/// <summary>Screen rectangle: the transform's viewport position times the screen size, plus pixelInset.</summary>
		internal virtual Rect ScreenRect => new Rect(0, 0, 0, 0);
		/// <summary>
		/// GUIText keeps the empty base rectangle, so its HitTest is always false here, while Unity
		/// tests the text's screen area.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) => ScreenRect.Contains(screenPosition);
	}

	public class GUITexture : GUIElement
	{
		/// <summary>A blank 64×64 texture centred on the position unless set.</summary>
		public Rect pixelInset { get; set; } = new Rect(-32, -32, 64, 64);
		internal override Rect ScreenRect
		{
			get { var p = transform.position; var r = pixelInset; return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height); }
		}
	}

	public class GUIText : GUIElement
	{
		Material mat;
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public Material material { get => mat ??= new Material(); set => mat = value; }
		internal override Component Copy() { var g = (GUIText)MemberwiseClone(); g.mat = mat?.Copy(); return g; }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }
		/// <summary>
		/// Draws nothing, whereas Unity draws a box with the text.
		/// </summary>
		public static void Box(Rect position, string text) { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		internal string level;
	}
}

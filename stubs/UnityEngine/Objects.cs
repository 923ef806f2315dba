// Stands in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour. Scene membership, messages, invokes and coroutines run through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; } = "";

		static bool IsNull(Object o) => o is null || o.destroyed;
		public static implicit operator bool(Object exists) => !IsNull(exists);
		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			return xn || yn ? xn && yn : ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) => !(x == y);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Host.Clone(original, position, rotation);
		public static void Destroy(Object obj) => Host.DestroyLater(obj, 0);
		public static void Destroy(Object obj, float t) => Host.DestroyLater(obj, t);
	}

	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool prefab;
		/// <summary>
		/// Any string is accepted here, whereas Unity throws when a tag that the project does not
		/// define is assigned.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool join)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (join) Host.Join(this);
		}

		void Attach(Component c) { c.go = this; components.Add(c); }

		/// <summary>The old API: this object's own flag. It runs when it and all its parents are active.</summary>
		public bool active { get => selfActive; set => selfActive = value; }
		public bool activeInHierarchy => selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool Running => !destroyed && !transform.root.gameObject.prefab && Host.InScene(this) && activeInHierarchy;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			if (c is MonoBehaviour) Host.Serialize(c);
			Attach(c);
			Host.Added(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && NamedAs(c.GetType(), type));
		static bool NamedAs(Type t, string name) { for (; t != null; t = t.BaseType) if (t.Name == name) return true; return false; }
		internal IEnumerable<Component> Live => components.Where(c => !c.destroyed);

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Collider collider => GetComponent<Collider>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString());
			go.AddComponent<Renderer>();
			// Every shape except Sphere gets a BoxCollider in this stub, whereas Unity gives
			// Capsule and Cylinder a CapsuleCollider and Plane a MeshCollider.
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>(); else go.AddComponent<BoxCollider>();
			return go;
		}

		/// <summary>
		/// A tag that is not defined simply finds nothing here, unlike Unity, which throws for a
		/// tag the project does not define.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.Running.FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Running.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public bool active { get => go.active; set => go.active = value; }

		public Component GetComponent(Type type) => go.GetComponent(type);
		public T GetComponent<T>() where T : Component => go.GetComponent<T>();

		public Animation animation => go.animation;
		public AudioSource audio => go.audio;
		public Camera camera => go.camera;
		public Collider collider => go.collider;
		public GUIText guiText => go.guiText;
		public GUITexture guiTexture => go.guiTexture;
		public ParticleEmitter particleEmitter => go.particleEmitter;
		public Renderer renderer => go.renderer;
		public Rigidbody rigidbody => go.rigidbody;

		/// <summary>A copy for Instantiate; engine parts with inner state override it.</summary>
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		internal Vector3 lpos;
		internal Quaternion lrot = Quaternion.identity;
		internal Vector3 lscale = Vector3.one;
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		internal override Component Copy() => throw new InvalidOperationException();

		public Transform parent
		{
			get => parentT;
			set
			{
				// World position and rotation are kept, but local scale is left as it was, whereas
				// Unity also rescales the child so that its world scale stays the same.
				Vector3 p = position; Quaternion r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root => parentT == null ? this : parentT.root;
		internal Vector3 lossyScale => parentT == null ? lscale : Vector3.Scale(parentT.lossyScale, lscale);

		public Vector3 localPosition { get => lpos; set => lpos = value; }
		public Vector3 localScale { get => lscale; set => lscale = value; }

		public Vector3 position
		{
			get => parentT == null ? lpos : parentT.TransformPoint(lpos);
			set => lpos = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentT == null ? lrot : parentT.rotation * lrot;
			set => lrot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var s = lossyScale;
			var l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x != 0 ? l.x / s.x : 0, s.y != 0 ? l.y / s.y : 0, s.z != 0 ? l.z / s.z : 0);
		}
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Rotate(float xAngle, float yAngle, float zAngle) => lrot = lrot * Quaternion.Euler(xAngle, yAngle, zAngle);
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => Host.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => Host.CancelInvoke(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}

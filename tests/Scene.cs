using System;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' one scene-building helper: each test starts from a fresh stand-in (empty scene,
/// empty PlayerPrefs, time 0, seeded Random) and builds its objects the way a scene holds them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest() { Host.Reset(); }

	/// <summary>A scene object, optionally tagged, placed and parented.</summary>
	protected static GameObject Obj(string name = "obj", string tag = null, GameObject parent = null, Vector3 pos = default)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = pos;
		return go;
	}

	/// <summary>An object carrying <typeparamref name="T"/>, built as a scene is (Awake once it stands).</summary>
	protected static T Script<T>(GameObject go = null, Action<T> set = null) where T : Component
	{
		T c = null;
		Host.Build(() => { c = (go ?? Obj(typeof(T).Name)).AddComponent<T>(); set?.Invoke(c); });
		return c;
	}

	/// <summary>A scene object that starts inactive.</summary>
	protected static GameObject Off(string name = "panel", GameObject parent = null)
	{
		var go = Obj(name, parent: parent);
		go.active = false;
		return go;
	}

	/// <summary>n scene objects named name0, name1, ...</summary>
	protected static GameObject[] Objs(int n, string name) => Enumerable.Range(0, n).Select(i => Obj(name + i)).ToArray();

	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	/// <summary>A GUI button: a GUITexture at viewport (x, y), 64 px square.</summary>
	protected static GameObject Button(float x = 0.5f, float y = 0.5f, string name = "button")
	{
		var go = Obj(name, pos: new Vector3(x, y, 0));
		go.AddComponent<GUITexture>();
		return go;
	}

	/// <summary>A GUIText label.</summary>
	protected static GameObject Label(string name = "label", float x = 0.1f, float y = 0.9f)
	{
		var go = Obj(name, pos: new Vector3(x, y, 0));
		go.AddComponent<GUIText>();
		return go;
	}

	/// <summary>A camera tagged MainCamera.</summary>
	protected static Camera MainCamera(Vector3 pos = default)
	{
		var go = Obj("Main Camera", "MainCamera", pos: pos);
		go.AddComponent<Animation>();
		return go.AddComponent<Camera>();
	}

	/// <summary>Taps the object's GUITexture and runs that frame.</summary>
	protected static void Tap(GameObject button) { Host.Tap(button); Host.Frame(); }

	protected static void Prefs(params (string key, int value)[] prefs) { foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value); }
}

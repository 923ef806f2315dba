// Stands in for Unity's static services: Time, Random, PlayerPrefs, Application, Input, Screen,
// TouchScreenKeyboard, Physics and Debug. The host (Host) feeds them; nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get => scale; set => scale = Math.Max(0, value); }
	}

	public static class Random
	{
		/// <summary>
		/// The fixed seed 0 gives every run the same sequence, whereas Unity seeds its generator
		/// differently at each launch.
		/// </summary>
		internal static System.Random rng = new System.Random(0);
		/// <summary>An int from min up to, not including, max; min when max is not above it.</summary>
		public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1) return v;
				}
			}
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, whereas Unity writes preferences to storage so that they survive a
		/// restart.
		/// </summary>
		internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => store[key] = value;
		public static float GetFloat(string key) => store.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) => store[key] = value;
		public static void DeleteAll() => store.Clear();
	}

	public static class Application
	{
		public static int loadedLevel => Host.LoadedIndex;
		public static void LoadLevel(string name) => Host.RequestLoad(name);
		public static void LoadLevel(int index) => Host.RequestLoad(Host.SceneName(index));
		public static AsyncOperation LoadLevelAsync(string levelName) => Host.LoadAsync(levelName);
		/// <summary>
		/// Only records the URL, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
		/// <summary>
		/// Only sets a flag, whereas Unity's player exits.
		/// </summary>
		public static void Quit() => Host.QuitCalled = true;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27 }

	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static int touchCount => current.Length;
		public static Touch[] touches => (Touch[])current.Clone();
		public static Touch GetTouch(int index) => current[index];
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The on-screen keyboard: what the host types becomes its text.</summary>
	public class TouchScreenKeyboard
	{
		public string text { get; set; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder) => Open(text);
		public static TouchScreenKeyboard Open(string text) => Host.Keyboard = new TouchScreenKeyboard { text = text };
	}

	public static class Physics
	{
		internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider collider1, Collider collider2) { ignored.Add((collider1, collider2)); ignored.Add((collider2, collider1)); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) => Cast(ray.origin, ray.direction, 0, out hitInfo, distance);
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) => Cast(origin, direction, 0, out _, distance);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) => Cast(origin, direction, 0, out hitInfo, distance);
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance) => Cast(origin, direction, radius, out hitInfo, distance);

		/// <summary>The nearest collider within distance (the "Ignore Raycast" layer 2 left out); colliders around the origin are not hit.</summary>
		static bool Cast(Vector3 origin, Vector3 direction, float radius, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			var d = direction.normalized;
			float best = float.PositiveInfinity;
			foreach (var c in Host.Colliders())
			{
				if (c.gameObject.layer == 2) continue;
				float t = c.Cast(origin, d, radius);
				if (t >= 0 && t <= distance && t < best)
				{
					best = t;
					hitInfo = new RaycastHit { collider = c, point = origin + d * t, distance = t };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Logged.Add(message?.ToString()); Console.WriteLine(message); }
	}
}

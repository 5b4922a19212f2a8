// Stand-in for the Unity engine (not Unity's code): vectors, colours, maths, time, input, saved
// preferences, resources and scene loading, as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Numbers show at most two decimals with trailing zeros dropped, so (1, 0.5) prints as (1,
		/// 0.5), unlike Unity's fixed-decimal format.
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		public static float Log(float f, float p) { return (float)Math.Log(f, p); }
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int seed { set { rng = new System.Random(value); } }
		// batas atas tidak ikut untuk int
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get { return (float)Host.now; } }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.Keys.Contains(key); }
		public static int touchCount { get { return Host.Touches.Length; } }
		public static Touch[] touches { get { return Host.Touches; } }
		/// <summary>
		/// An axis that was not set this frame reads 0, whereas Unity throws for an axis name that
		/// is not set up in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return Host.Axes.TryGetValue(axisName, out v) ? v : 0; }
	}

	/// <summary>Kept in a plain file, a key a line: name, tab, i or s, tab, value.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Ints and strings live in separate maps, so one key can hold both. Every change rewrites
		/// the file at once. Unity keeps one value per key and writes to disk on Save or on quit.
		/// </summary>
		static readonly Dictionary<string, string> ints = new Dictionary<string, string>(), strings = new Dictionary<string, string>();
		static string path;

		/// <summary>For the host: reads the settings from this file and keeps them there (null: in memory only).</summary>
		public static void Open(string file)
		{
			path = file;
			ints.Clear();
			strings.Clear();
			if (file == null || !File.Exists(file)) return;
			foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
				(f[1] == "i" ? ints : strings)[f[0]] = f[2];
		}

		static void Save()
		{
			if (path == null) return;
			File.WriteAllLines(path, ints.Select(p => p.Key + "\ti\t" + p.Value).Concat(strings.Select(p => p.Key + "\ts\t" + p.Value)));
		}

		public static int GetInt(string key, int defaultValue) { string v; return ints.TryGetValue(key, out v) ? int.Parse(v) : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value.ToString(); Save(); }
		public static string GetString(string key, string defaultValue) { string v; return strings.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { strings[key] = value; Save(); }

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
			Save();
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Reads Resources/NAME.txt beside the program; null when there is none.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Host.SceneName; } }
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static void LoadLevel(int index) { Host.RequestLoad(index); }
		public static void Quit() { Host.QuitRequested = true; }
	}
}

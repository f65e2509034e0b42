// Stand-in for the Unity engine's value types and static services (time, input, random, screen,
// application, saved preferences): plain versions of the members that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}

		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		/// <summary>
		/// New Quaternion() holds no values here, so identity carries none; Unity's identity is (0,
		/// 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public override string ToString() { return string.Format("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		// The int form leaves out its maximum; the float form may give either end.
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Time
	{
		internal const float fixedStep = 0.02f;
		internal static int frames;

		/// <summary>
		/// Grows by a fixed 0.02 for each frame counted, so 50 frames read as one second, unlike
		/// Unity's, which follows the time that actually passes between frames.
		/// </summary>
		public static float time { get { return frames * fixedStep; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 480 screen, where Unity reports the real display size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Write(message + ""); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Write("Vibrate"); }
	}

	public static class Application
	{
		internal static string pendingLevel;

		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { pendingLevel = name; }

		public static void Quit()
		{
			Engine.Write("Quit");
			Engine.Quitted = true;
		}

		public static void OpenURL(string url) { Engine.Write("OpenURL " + url); }
	}

	// Kept in memory and written by Save to a file under persistentDataPath, read back at the next start.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
					values = !File.Exists(FilePath) ? new Dictionary<string, int>()
						: File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
				return values;
			}
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public enum KeyCode { Escape }

	// Fed by the host through Engine: a key or button is down or up for the one frame after it changed.
	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLower()); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLower()); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		/// <summary>
		/// Only button 0 is ever reported; other buttons always give false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}
}

// Stand-in for the Unity engine, written for these scripts (Unity itself can't be had here):
// values, time, input, the screen, the application and saved preferences.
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
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random(1);
		// The upper bound is excluded; equal bounds give that bound.
		public static int Range(int min, int max) { return rng.Next(min, max); }
	}

	public class HideInInspector : Attribute { }

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default" };
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }

		// Layers are numbered in the order their names are first asked for.
		public static int NameToLayer(string name)
		{
			// An unknown name gets a new number in this stub, where Unity gives -1.
			if (!names.Contains(name))
				names.Add(name);
			return names.IndexOf(name);
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		internal static bool down, held;
		public static Vector3 mousePosition;
		/// <summary>
		/// Only the left button can be down in this stub, and any other button reads false.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void LoadLevel(string name) { LoadLevel(Engine.scenes.FindIndex(s => s.name == name)); }
		public static void Quit() { Engine.quit = true; }
		public static void OpenURL(string url) { Engine.opened.Add(url); }
	}

	// Kept as key=value lines in a text file in the working directory.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		public static void SetInt(string key, int value)
		{
			prefs ??= File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			prefs[key] = value.ToString();
			// Each call writes the whole file at once, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save or quit.
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}

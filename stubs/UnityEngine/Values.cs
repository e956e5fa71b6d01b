// Stand-in for the Unity engine's value types and small static helpers: vectors, colours, Mathf,
// Random, Time, Screen and Debug (the player log, written to standard error).
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0f) {
		}

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0f, 0f, 0f); }
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color gray {
			get { return new Color(0.5f, 0.5f, 0.5f, 1f); }
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}

		public static int RoundToInt(float f) {
			return (int)Math.Round(f);
		}
	}

	public static class Random {
		static readonly System.Random source = new System.Random();

		/// <summary>An int from min up to but not including max; min when max is not above it.</summary>
		public static int Range(int min, int max) {
			return max <= min ? min : source.Next(min, max);
		}
	}

	/// <summary>Game time moves in fixed steps of 1/30 s, one a frame.</summary>
	public static class Time {
		public static float deltaTime {
			get { return Host.Step; }
		}
	}

	public static class Screen {
		public static int width {
			get { return 480; }
		}

		public static int height {
			get { return 800; }
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine("Error: " + message);
		}
	}
}

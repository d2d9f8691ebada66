// Stand-in for Unity's value types and maths: Vector2, Vector3, Quaternion, Color, Rect, Mathf and
// a seeded Random.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return $"({x:0.00}, {y:0.00})"; }
	}

	[Serializable]
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		// Divides by each non-zero component of s; a zero one leaves that component as it is.
		internal static Vector3 Unscale(Vector3 v, Vector3 s)
		{
			return new Vector3(s.x == 0 ? v.x : v.x / s.x, s.y == 0 ? v.y : v.y / s.y, s.z == 0 ? v.z : v.z / s.z);
		}
		public override string ToString() { return $"({x:0.00}, {y:0.00}, {z:0.00})"; }
	}

	[Serializable]
	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
		// Rotation about z alone, the one axis a 2D game turns on.
		public static Quaternion Euler(float x, float y, float z)
		{
			// x and y are ignored in this stub, unlike Unity, which rotates about all three axes.
			double half = z * Math.PI / 360.0;
			return new Quaternion { z = (float)Math.Sin(half), w = (float)Math.Cos(half) };
		}
	}

	[Serializable]
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public override string ToString() { return $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random mRandom = new System.Random();
		public static void InitState(int seed) { mRandom = new System.Random(seed); }
		/// <summary>
		/// Never 1 here, as NextDouble excludes it, while Unity's value can be 1.
		/// </summary>
		public static float value { get { return (float)mRandom.NextDouble(); } }
		// As Unity: max is excluded for ints, included for floats.
		public static int Range(int min, int max) { return max <= min ? min : mRandom.Next(min, max); }
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}

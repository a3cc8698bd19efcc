// Stand-in for the Unity engine: vectors, rotations (held as Euler angles) and the math the game calls.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	// Holds Euler angles in degrees, applied about z, then x, then y, as the engine does.
	public struct Quaternion
	{
		/// <summary>
		/// Unity's Quaternion holds the four components x, y, z, w; this one keeps Euler angles in
		/// degrees in x, y and z, so eulerAngles reads them straight back.
		/// </summary>
		internal float x, y, z;

		public static readonly Quaternion identity = new Quaternion();

		public Vector3 eulerAngles => new Vector3(x, y, z);

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { x = Mathf.Repeat(x, 360), y = Mathf.Repeat(y, 360), z = Mathf.Repeat(z, 360) };
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			float across = (float)Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return Euler(Mathf.Atan2Deg(-forward.y, across), Mathf.Atan2Deg(forward.x, forward.z), 0);
		}

		/// <summary>
		/// Blends each angle on its own the short way round, unlike Unity's Slerp, which
		/// interpolates along the sphere between the rotations.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return Euler(Mathf.LerpAngle(a.x, b.x, t), Mathf.LerpAngle(a.y, b.y, t), Mathf.LerpAngle(a.z, b.z, t));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double z = q.z * Math.PI / 180, x = q.x * Math.PI / 180, y = q.y * Math.PI / 180;
			double x1 = v.x * Math.Cos(z) - v.y * Math.Sin(z), y1 = v.x * Math.Sin(z) + v.y * Math.Cos(z);
			double y2 = y1 * Math.Cos(x) - v.z * Math.Sin(x), z2 = y1 * Math.Sin(x) + v.z * Math.Cos(x);
			return new Vector3((float)(x1 * Math.Cos(y) + z2 * Math.Sin(y)), (float)y2, (float)(z2 * Math.Cos(y) - x1 * Math.Sin(y)));
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Min(float a, float b) => Math.Min(a, b);

		public static float Max(float a, float b) => Math.Max(a, b);

		public static int RoundToInt(float f) => (int)Math.Round(f);

		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

		// Takes the short way round through 0/360.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}

		internal static float Atan2Deg(double y, double x) => (float)(Math.Atan2(y, x) * 180 / Math.PI);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Random
	{
		// Seeded the same each run, so a run can be repeated.
		private static readonly System.Random generator = new System.Random(1);

		// The maximum is excluded.
		public static int Range(int min, int max) => generator.Next(min, max);
	}
}

// Stands in for Unity's vectors, rotations and static services (time, input, random, screen, levels),
// with Unity's left-handed axes: x right, y up, z forward.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3 (1, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) => Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);

		static Quaternion Axis (float x, float y, float z, float degrees)
		{
			float half = degrees * MathF.PI / 360, s = MathF.Sin (half);
			return new Quaternion (x * s, y * s, z * s, MathF.Cos (half));
		}

		internal static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}

		// Read back from the rotation matrix of Euler's order, each angle in 0..360.
		public Vector3 eulerAngles => new Vector3 (
			Degrees (MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
			Degrees (MathF.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
			Degrees (MathF.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

		static float Degrees (float radians) => (radians * 180 / MathF.PI + 360) % 360;
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;

		public static float Cos (float f) => MathF.Cos (f);

		public static float MoveTowards (float current, float target, float maxDelta) =>
			MathF.Abs (target - current) <= maxDelta ? target : current + MathF.Sign (target - current) * maxDelta;

		// Steps the shorter way round the circle, so 359.9 moves up toward 0.
		public static float MoveTowardsAngle (float current, float target, float maxDelta)
		{
			float delta = ((target - current) % 360 + 540) % 360 - 180;
			return MoveTowards (current, current + delta, maxDelta);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static int seed { set => generator = new System.Random (value); }

		// The maximum is excluded, as in Unity's integer Range.
		public static int Range (int min, int max) => generator.Next (min, max);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static int frameCount;
		// The game runs at its target of 30 frames a second.
		public static float deltaTime => timeScale / 30;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Screen
	{
		public static int height = 720;
	}

	public static class Input
	{
		// The keys and GamePad buttons that the host pressed for this frame, by lower-case name.
		public static readonly HashSet<string> pressed = new HashSet<string> ();

		public static bool GetKeyDown (string name) => pressed.Contains (name);
	}

	public static class Application
	{
		public static int targetFrameRate;
		// The build's scenes by index, set by the host; a requested load waits in levelToLoad until the frame ends.
		public static string[] levels;
		public static int loadedLevel;
		public static int levelToLoad = -1;

		public static string loadedLevelName => levels [loadedLevel];

		public static void LoadLevel (int index) => levelToLoad = index;
		public static void LoadLevel (string name) => levelToLoad = Array.IndexOf (levels, name);
	}
}

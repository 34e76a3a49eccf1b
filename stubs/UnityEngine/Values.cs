// Stand-in for Unity, not the engine: the value types and enums that the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static float Distance (Vector2 a, Vector2 b) {
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 right => new Vector3 (1, 0, 0);
	}

	/// <summary>Holds Euler angles, each kept in 0..360; no quaternion maths.</summary>
	public struct Quaternion {

		public Vector3 eulerAngles { get; }

		internal Quaternion (Vector3 euler) {
			eulerAngles = new Vector3 (Wrap (euler.x), Wrap (euler.y), Wrap (euler.z));
		}

		static float Wrap (float angle) => (angle % 360 + 360) % 360;

		/// <summary>
		/// identity is the default value here, whose Euler angles are all zero; in Unity, identity
		/// is (0, 0, 0, 1) and differs from a default Quaternion.
		/// </summary>
		public static Quaternion identity => default;
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray => new Color (0.5f, 0.5f, 0.5f, 1);
		public static Color red => new Color (1, 0, 0, 1);
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
		public static float Round (float f) => (float)Math.Round (f);
	}

	public enum KeyCode { Escape = 27 }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight }
	public enum RigidbodyType2D { Dynamic, Kinematic, Static }
	public enum CollisionDetectionMode2D { Discrete, Continuous }
}

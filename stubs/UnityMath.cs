// Stand-in for Unity's math types (UnityEngine.Vector3, Quaternion, Mathf, Random), in Unity's frame:
// left-handed, +Z forward, +Y up, angles in degrees. System.Numerics does the arithmetic.
using N = System.Numerics;

namespace UnityEngine {
	/// <summary>
	/// Defines no == or !=, unlike Unity's Vector3, whose == compares within a small tolerance.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		internal Vector3 (N.Vector3 v) : this (v.X, v.Y, v.Z) {
		}
		internal N.Vector3 n { get { return new N.Vector3 (x, y, z); } }

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 zero { get { return new Vector3 (); } }
		public float magnitude { get { return n.Length (); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? new Vector3 (N.Vector3.Normalize (n)) : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.n + b.n);
		}
		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.n - b.n);
		}
		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.n * d);
		}
		public static Vector3 operator * (float d, Vector3 a) {
			return a * d;
		}
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return new Vector3 (N.Vector3.Lerp (a.n, b.n, Mathf.Clamp01 (t)));
		}
		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}
		public static float Dot (Vector3 a, Vector3 b) {
			return N.Vector3.Dot (a.n, b.n);
		}
	}

	public struct Quaternion {
		internal N.Quaternion q;

		internal Quaternion (N.Quaternion q) {
			this.q = q;
		}
		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		static N.Quaternion Axis (float x, float y, float z, float degrees) {
			return N.Quaternion.CreateFromAxisAngle (new N.Vector3 (x, y, z), degrees * (float)System.Math.PI / 180f);
		}
		/// <summary>Rotates z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion (Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z));
		}
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.magnitude < 1e-5f)
				return identity;
			N.Vector3 f = N.Vector3.Normalize (forward.n);
			N.Vector3 right = N.Vector3.Cross (N.Vector3.UnitY, f);
			right = right.Length () < 1e-5f ? N.Vector3.UnitX : N.Vector3.Normalize (right);
			N.Vector3 up = N.Vector3.Cross (f, right);
			var m = new N.Matrix4x4 (right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion (N.Quaternion.CreateFromRotationMatrix (m));
		}
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion (N.Quaternion.Lerp (a.q, b.q, Mathf.Clamp01 (t)));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.q * b.q);
		}
		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			return new Vector3 (N.Vector3.Transform (point.n, rotation.q));
		}
	}

	public static class Mathf {
		/// <summary>
		/// Internal here, while Unity's Mathf.Clamp01 is public.
		/// </summary>
		internal static float Clamp01 (float t) {
			return t < 0 ? 0 : t > 1 ? 1 : t;
		}
		public static int FloorToInt (float f) {
			return (int)System.Math.Floor (f);
		}
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Clamp01 (t);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>The maximum is excluded.</summary>
		public static int Range (int min, int max) {
			return min < max ? random.Next (min, max) : min;
		}
	}
}

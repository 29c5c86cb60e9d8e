// Stand-in for the Unity engine (Unity 4 API): vectors, rotations, rectangles, colours and Mathf.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }

		// The unsigned angle in degrees between the two directions.
		public static float Angle (Vector2 from, Vector2 to)
		{
			var lengths = from.magnitude * to.magnitude;
			if (lengths < 1e-15f)
				return 0;
			var cos = Math.Max(-1, Math.Min(1, (from.x * to.x + from.y * to.y) / lengths));
			return (float) (Math.Acos(cos) * 180 / Math.PI);
		}

		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }
		public override string ToString () { return string.Format("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public float magnitude { get { return (float) Math.Sqrt(Dot(this, this)); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public override string ToString () { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			var half = angle * Math.PI / 360;
			var n = axis * (1 / axis.magnitude);
			var s = (float) Math.Sin(half);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float) Math.Cos(half));
		}

		// Unity's order: around z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		/// <summary>
		/// Prints whole numbers with no field names, as in (10, 20, 100, 50). Unity's Rect prints
		/// (x:10.00, y:20.00, width:100.00, height:50.00).
		/// </summary>
		public override string ToString () { return string.Format("({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	// The GUI matrix: only the rotation that GUIUtility.RotateAroundPivot puts in force.
	public struct Matrix4x4
	{
		/// <summary>
		/// A default value here means no rotation. In Unity, new Matrix4x4() is the all-zero
		/// matrix, and Matrix4x4.identity is the one that leaves the GUI unchanged.
		/// </summary>
		public float rotation;
		public Vector2 pivot;
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Abs (float f) { return Math.Abs(f); }
		public static int Min (int a, int b) { return Math.Min(a, b); }
		public static bool Approximately (float a, float b) { return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), 1e-44f); }
	}
}

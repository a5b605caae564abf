// Stand-in for Unity's math types: Vector2, Vector3, Quaternion, Color, Rect, Ray, Mathf and Random.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
	}

	// Rotation is kept but moves nothing, so a quaternion only carries its euler angles.
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this(r, g, b, 1f) { }

		public static Color operator + (Color p, Color q) { return new Color(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a); }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator == (Rect p, Rect q) { return p.x == q.x && p.y == q.y && p.width == q.width && p.height == q.height; }
		public static bool operator != (Rect p, Rect q) { return !(p == q); }
		public override bool Equals (object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode () { return (x, y, width, height).GetHashCode(); }
		/// <summary>
		/// This stub prints only the four numbers, to at most three decimals. Unity's Rect labels
		/// each value as x:, y:, width: and height: and prints two decimals.
		/// </summary>
		public override string ToString () { return "(" + x.ToString("0.###") + ", " + y.ToString("0.###") + ", " + width.ToString("0.###") + ", " + height.ToString("0.###") + ")"; }
	}

	// Always along +z.
	public struct Ray {
		public Vector3 origin;
	}

	public static class Mathf {
		public static float Abs (float f) { return System.Math.Abs(f); }
	}

	public static class Random {
		internal static System.Random rnd = new System.Random();

		// Floats include the top, ints leave it out, as Unity's do.
		public static float Range (float min, float max) { return min + (float)rnd.NextDouble() * (max - min); }
		public static int Range (int min, int max) { return max <= min ? min : rnd.Next(min, max); }

		public static void InitState (int seed) { rnd = new System.Random(seed); }
	}
}

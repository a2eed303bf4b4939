// Stand-in for the Unity engine's math types, not the engine: only the members the game's scripts use.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0f)
		{
		}

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		/// <summary>
		/// Approximate: true when the two lie less than 1e-5 apart.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 v && x == v.x && y == v.y && z == v.z;
		}

		public override int GetHashCode()
		{
			return System.HashCode.Combine(x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	/// <summary>
	/// Holds the Euler angles it was made from; nothing here renders, so nothing composes rotations.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		/// <summary>
		/// Halves round to the even neighbour.
		/// </summary>
		public static float Round(float f)
		{
			return (float)System.Math.Round(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// From min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}

// Stand-in for Unity's Vector3 and Quaternion: only the members that the scripts, the example and
// the tests call, with the math that those members do in Unity.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		internal Vector3 normalized
		{
			get { return this * (1 / (float) Math.Sqrt(Dot(this, this))); }
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation held as the three axes that it turns x, y and z onto.
	/// </summary>
	public struct Quaternion
	{
		readonly Vector3 right;
		readonly Vector3 up;
		readonly Vector3 forward;

		internal Quaternion(Vector3 right, Vector3 up, Vector3 forward)
		{
			this.right = right;
			this.up = up;
			this.forward = forward;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(new Vector3(1, 0, 0), Vector3.up, Vector3.forward); }
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return rotation.right * point.x + rotation.up * point.y + rotation.forward * point.z;
		}
	}
}

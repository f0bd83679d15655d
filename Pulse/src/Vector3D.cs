/*
 * Holds three float components that are compared exactly, field by field, for equality, hashing
 * and text output.
 */
using System;

namespace Pulse
{
	/// <summary>
	/// Three-component float vector, e.g. the device attitude angles.
	/// </summary>
	public struct Vector3D : IEquatable<Vector3D>
	{
		public float X;
		public float Y;
		public float Z;

		public static readonly Vector3D Zero = new Vector3D(0f, 0f, 0f);

		public Vector3D(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public bool Equals(Vector3D other)
		{
			// Exact float comparison: a vector with a NaN component is never equal to itself.
			return X == other.X && Y == other.Y && Z == other.Z;
		}

		public override bool Equals(object obj)
		{
			return obj is Vector3D && Equals((Vector3D)obj);
		}

		public override int GetHashCode()
		{
			// Different multipliers per component keep swapped values, such as (1,2,0) and
			// (2,1,0), from always sharing a hash.
			return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1} Z:{2}}}", X, Y, Z);
		}
	}
}

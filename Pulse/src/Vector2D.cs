using System;

namespace Pulse
{
	/// <summary>
	/// Two-component float vector used for positions, scales, offsets and texture coordinates.
	/// The ref/out overloads write their result last, so the output may alias an input.
	/// </summary>
	public struct Vector2D : IEquatable<Vector2D>
	{
		public float X;
		public float Y;

		public static readonly Vector2D Zero = new Vector2D(0f, 0f);
		public static readonly Vector2D One = new Vector2D(1f, 1f);

		public Vector2D(float x, float y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// Both components set to value.
		/// </summary>
		public Vector2D(float value)
		{
			X = value;
			Y = value;
		}

		public Vector2D(Vector2D value)
		{
			X = value.X;
			Y = value.Y;
		}

		public Vector2D(Point point)
		{
			X = point.X;
			Y = point.Y;
		}

		public float Length()
		{
			return (float)Math.Sqrt(X * X + Y * Y);
		}

		public float LengthSquared()
		{
			return X * X + Y * Y;
		}

		#region Arithmetic

		public static Vector2D Add(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X + value2.X, value1.Y + value2.Y);
		}

		public static void Add(ref Vector2D value1, ref Vector2D value2, out Vector2D result)
		{
			result = new Vector2D(value1.X + value2.X, value1.Y + value2.Y);
		}

		public static Vector2D Subtract(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X - value2.X, value1.Y - value2.Y);
		}

		public static void Subtract(ref Vector2D value1, ref Vector2D value2, out Vector2D result)
		{
			result = new Vector2D(value1.X - value2.X, value1.Y - value2.Y);
		}

		public static Vector2D Multiply(Vector2D value, float scale)
		{
			return new Vector2D(value.X * scale, value.Y * scale);
		}

		public static void Multiply(ref Vector2D value, float scale, out Vector2D result)
		{
			result = new Vector2D(value.X * scale, value.Y * scale);
		}

		public static Vector2D Divide(Vector2D value, float divider)
		{
			return new Vector2D(value.X / divider, value.Y / divider);
		}

		/// <summary>
		/// A zero vector stays zero instead of becoming NaN.
		/// </summary>
		public static Vector2D Normalize(Vector2D value)
		{
			Normalize(ref value, out value);
			return value;
		}

		public static void Normalize(ref Vector2D value, out Vector2D result)
		{
			float length = value.Length();
			result = length > 0f ? new Vector2D(value.X / length, value.Y / length) : Zero;
		}

		public static float Distance(Vector2D value1, Vector2D value2)
		{
			float dx = value1.X - value2.X;
			float dy = value1.Y - value2.Y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>
		/// Turns the vector by radians about the origin, in the same sense as a Matrix2D built from
		/// equal skews of that angle.
		/// </summary>
		public static Vector2D Rotate(Vector2D value, float radians)
		{
			float cos = (float)Math.Cos(radians);
			float sin = (float)Math.Sin(radians);
			return new Vector2D(value.X * cos - value.Y * sin, value.X * sin + value.Y * cos);
		}

		#endregion

		#region Interpolation

		/// <summary>
		/// amount 0 gives value1 and 1 gives value2; values outside 0..1 extrapolate.
		/// </summary>
		public static Vector2D LinearInterpolation(Vector2D value1, Vector2D value2, float amount)
		{
			return new Vector2D(
				MathHelper.LinearInterpolation(value1.X, value2.X, amount),
				MathHelper.LinearInterpolation(value1.Y, value2.Y, amount));
		}

		/// <summary>
		/// Quadratic Bezier through start and end, pulled toward control.
		/// </summary>
		public static Vector2D SquaredBezieInterpolation(Vector2D start, Vector2D control, Vector2D end, float amount)
		{
			float inv = 1f - amount;
			float a = inv * inv;
			float b = 2f * inv * amount;
			float c = amount * amount;
			return new Vector2D(a * start.X + b * control.X + c * end.X, a * start.Y + b * control.Y + c * end.Y);
		}

		/// <summary>
		/// Cubic Bezier from start to end with the two inner control points.
		/// </summary>
		public static void CubicBezieInterpolation(ref Vector2D start, ref Vector2D control1, ref Vector2D control2, ref Vector2D end, float amount, out Vector2D result)
		{
			float inv = 1f - amount;
			float a = inv * inv * inv;
			float b = 3f * inv * inv * amount;
			float c = 3f * inv * amount * amount;
			float d = amount * amount * amount;
			result = new Vector2D(
				a * start.X + b * control1.X + c * control2.X + d * end.X,
				a * start.Y + b * control1.Y + c * control2.Y + d * end.Y);
		}

		/// <summary>
		/// Catmull-Rom spline between value1 and value2, shaped by the points before and after.
		/// </summary>
		public static Vector2D CubicInterpolation(Vector2D previous, Vector2D value1, Vector2D value2, Vector2D next, float amount)
		{
			return new Vector2D(
				MathHelper.CubicInterpolation(previous.X, value1.X, value2.X, next.X, amount),
				MathHelper.CubicInterpolation(previous.Y, value1.Y, value2.Y, next.Y, amount));
		}

		/// <summary>
		/// Hermite spline from start to end, leaving start along tangent1 and reaching end along
		/// tangent2.
		/// </summary>
		public static Vector2D HermiteInterpolation(Vector2D tangent1, Vector2D start, Vector2D end, Vector2D tangent2, float amount)
		{
			return new Vector2D(
				MathHelper.HermiteInterpolation(tangent1.X, start.X, end.X, tangent2.X, amount),
				MathHelper.HermiteInterpolation(tangent1.Y, start.Y, end.Y, tangent2.Y, amount));
		}

		#endregion

		#region Operators

		public static Vector2D operator +(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X + value2.X, value1.Y + value2.Y);
		}

		public static Vector2D operator -(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X - value2.X, value1.Y - value2.Y);
		}

		public static Vector2D operator -(Vector2D value)
		{
			return new Vector2D(-value.X, -value.Y);
		}

		/// <summary>
		/// Component-wise product, as used to apply a scale vector.
		/// </summary>
		public static Vector2D operator *(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X * value2.X, value1.Y * value2.Y);
		}

		public static Vector2D operator *(Vector2D value, float scale)
		{
			return new Vector2D(value.X * scale, value.Y * scale);
		}

		public static Vector2D operator *(float scale, Vector2D value)
		{
			return new Vector2D(value.X * scale, value.Y * scale);
		}

		public static Vector2D operator /(Vector2D value1, Vector2D value2)
		{
			return new Vector2D(value1.X / value2.X, value1.Y / value2.Y);
		}

		public static Vector2D operator /(Vector2D value, float divider)
		{
			return new Vector2D(value.X / divider, value.Y / divider);
		}

		public static bool operator ==(Vector2D value1, Vector2D value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y;
		}

		public static bool operator !=(Vector2D value1, Vector2D value2)
		{
			return !(value1 == value2);
		}

		#endregion

		public bool Equals(Vector2D other)
		{
			return X == other.X && Y == other.Y;
		}

		public override bool Equals(object obj)
		{
			return obj is Vector2D && Equals((Vector2D)obj);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() * 397);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1}}}", X, Y);
		}
	}
}

using System;

namespace Pulse
{
	/// <summary>
	/// 2x2 linear transform (rotation, skew and scale; positions are kept apart). A point maps as
	/// x' = A*x + B*y, y' = C*x + D*y, so (A, C) is the image of the X axis and (B, D) that of the
	/// Y axis. The ref/out overloads compute into locals first, so the output may alias an input.
	/// </summary>
	public struct Matrix2D : IEquatable<Matrix2D>
	{
		public float A;
		public float B;
		public float C;
		public float D;

		public static readonly Matrix2D Identity = new Matrix2D(1f, 0f, 0f, 1f);

		public Matrix2D(float a, float b, float c, float d)
		{
			A = a;
			B = b;
			C = c;
			D = d;
		}

		/// <summary>
		/// Zero when the matrix flattens the plane (e.g. a scale of 0) and cannot be inverted.
		/// </summary>
		public float Determinant()
		{
			return A * D - B * C;
		}

		/// <summary>
		/// skewX turns the Y axis and skewY the X axis, both in radians; equal values give a plain
		/// rotation by that angle.
		/// </summary>
		public static void CreateSkew(float skewX, float skewY, out Matrix2D result)
		{
			result = new Matrix2D((float)Math.Cos(skewY), -(float)Math.Sin(skewX), (float)Math.Sin(skewY), (float)Math.Cos(skewX));
		}

		/// <summary>
		/// Scales the matrix along its local axes, i.e. the scale is applied to a point before the
		/// matrix: M = M * Scale(x, y).
		/// </summary>
		public static void Scale(ref Matrix2D matrix, float x, float y)
		{
			matrix.A *= x;
			matrix.C *= x;
			matrix.B *= y;
			matrix.D *= y;
		}

		public static void Scale(ref Matrix2D matrix, ref Vector2D scale)
		{
			Scale(ref matrix, scale.X, scale.Y);
		}

		/// <summary>
		/// Lengths of the two transformed axes; a mirrored axis still gives a positive scale.
		/// </summary>
		public static Vector2D ExtractScale(ref Matrix2D matrix)
		{
			return new Vector2D((float)Math.Sqrt(matrix.A * matrix.A + matrix.C * matrix.C),
				(float)Math.Sqrt(matrix.B * matrix.B + matrix.D * matrix.D));
		}

		/// <summary>
		/// The product applies matrix2 first, then matrix1 (matrix1 is the parent).
		/// </summary>
		public static Matrix2D Multiply(Matrix2D matrix1, Matrix2D matrix2)
		{
			Matrix2D result;
			Multiply(ref matrix1, ref matrix2, out result);
			return result;
		}

		public static void Multiply(ref Matrix2D matrix1, ref Matrix2D matrix2, out Matrix2D result)
		{
			float a = matrix1.A * matrix2.A + matrix1.B * matrix2.C;
			float b = matrix1.A * matrix2.B + matrix1.B * matrix2.D;
			float c = matrix1.C * matrix2.A + matrix1.D * matrix2.C;
			float d = matrix1.C * matrix2.B + matrix1.D * matrix2.D;
			result = new Matrix2D(a, b, c, d);
		}

		public static Vector2D Multiply(Matrix2D matrix, Vector2D vector)
		{
			Vector2D result;
			Multiply(ref matrix, ref vector, out result);
			return result;
		}

		public static void Multiply(ref Matrix2D matrix, ref Vector2D vector, out Vector2D result)
		{
			float x = matrix.A * vector.X + matrix.B * vector.Y;
			float y = matrix.C * vector.X + matrix.D * vector.Y;
			result = new Vector2D(x, y);
		}

		/// <summary>
		/// A singular matrix (determinant 0) has no inverse and yields infinities or NaN.
		/// </summary>
		public static Matrix2D Invert(Matrix2D matrix)
		{
			Matrix2D result;
			Invert(ref matrix, out result);
			return result;
		}

		public static void Invert(ref Matrix2D matrix, out Matrix2D result)
		{
			float inverseDeterminant = 1f / (matrix.A * matrix.D - matrix.B * matrix.C);
			result = new Matrix2D(matrix.D * inverseDeterminant, -matrix.B * inverseDeterminant,
				-matrix.C * inverseDeterminant, matrix.A * inverseDeterminant);
		}

		public static bool operator ==(Matrix2D matrix1, Matrix2D matrix2)
		{
			return matrix1.A == matrix2.A && matrix1.B == matrix2.B && matrix1.C == matrix2.C && matrix1.D == matrix2.D;
		}

		public static bool operator !=(Matrix2D matrix1, Matrix2D matrix2)
		{
			return !(matrix1 == matrix2);
		}

		public bool Equals(Matrix2D other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Matrix2D && Equals((Matrix2D)obj);
		}

		public override int GetHashCode()
		{
			return A.GetHashCode() ^ (B.GetHashCode() * 397) ^ (C.GetHashCode() * 7919) ^ (D.GetHashCode() * 104729);
		}

		public override string ToString()
		{
			return string.Format("{{A:{0} B:{1} C:{2} D:{3}}}", A, B, C, D);
		}
	}
}

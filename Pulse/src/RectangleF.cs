using System;

namespace Pulse
{
	/// <summary>
	/// Float rectangle with Y growing downward: Top is Y and Bottom is Y + Height.
	/// </summary>
	public struct RectangleF : IEquatable<RectangleF>
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;

		public static readonly RectangleF Empty = new RectangleF(0f, 0f, 0f, 0f);

		public RectangleF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public float Left
		{
			get { return X; }
		}

		public float Top
		{
			get { return Y; }
		}

		public float Right
		{
			get { return X + Width; }
		}

		public float Bottom
		{
			get { return Y + Height; }
		}

		/// <summary>
		/// True when the two rectangles overlap by more than an edge.
		/// </summary>
		public static bool Intersecting(ref RectangleF value1, ref RectangleF value2)
		{
			return value1.X < value2.X + value2.Width && value2.X < value1.X + value1.Width &&
				value1.Y < value2.Y + value2.Height && value2.Y < value1.Y + value1.Height;
		}

		/// <summary>
		/// Axis-aligned bounds of localRect placed like a node: moved by -origin, transformed, then
		/// moved to position. A rotated rectangle gets the box around its four corners.
		/// </summary>
		public static void BoundingRectangle(Vector2D position, Vector2D origin, Rectangle localRect, Matrix2D transform, out RectangleF result)
		{
			float left = localRect.X - origin.X;
			float top = localRect.Y - origin.Y;
			float right = left + localRect.Width;
			float bottom = top + localRect.Height;

			float x1 = transform.A * left + transform.B * top, y1 = transform.C * left + transform.D * top;
			float x2 = transform.A * right + transform.B * top, y2 = transform.C * right + transform.D * top;
			float x3 = transform.A * right + transform.B * bottom, y3 = transform.C * right + transform.D * bottom;
			float x4 = transform.A * left + transform.B * bottom, y4 = transform.C * left + transform.D * bottom;

			float minX = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
			float maxX = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
			float minY = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
			float maxY = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));

			result = new RectangleF(position.X + minX, position.Y + minY, maxX - minX, maxY - minY);
		}

		public static bool operator ==(RectangleF value1, RectangleF value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y && value1.Width == value2.Width && value1.Height == value2.Height;
		}

		public static bool operator !=(RectangleF value1, RectangleF value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(RectangleF other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is RectangleF && Equals((RectangleF)obj);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Width.GetHashCode() * 7919) ^ (Height.GetHashCode() * 104729);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1} Width:{2} Height:{3}}}", X, Y, Width, Height);
		}
	}
}

using System;

namespace Pulse
{
	/// <summary>
	/// Integer position, e.g. a touch location in pixels or a glyph offset.
	/// </summary>
	public struct Point : IEquatable<Point>
	{
		public int X;
		public int Y;

		public static readonly Point Zero = new Point(0, 0);

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// The offset from value2 to value1, e.g. the distance a touch has moved.
		/// </summary>
		public static Point operator -(Point value1, Point value2)
		{
			return new Point(value1.X - value2.X, value1.Y - value2.Y);
		}

		public static bool operator ==(Point value1, Point value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y;
		}

		public static bool operator !=(Point value1, Point value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Point other)
		{
			return X == other.X && Y == other.Y;
		}

		public override bool Equals(object obj)
		{
			return obj is Point && Equals((Point)obj);
		}

		public override int GetHashCode()
		{
			return X ^ (Y * 397);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1}}}", X, Y);
		}
	}
}

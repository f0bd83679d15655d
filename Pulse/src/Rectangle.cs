using System;

namespace Pulse
{
	/// <summary>
	/// Integer rectangle with Y growing downward: Top is Y and Bottom is Y + Height. Right and
	/// Bottom are exclusive edges.
	/// </summary>
	public struct Rectangle : IEquatable<Rectangle>
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;

		public static readonly Rectangle Empty = new Rectangle(0, 0, 0, 0);

		public Rectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		/// <summary>
		/// A rectangle of the given size at (0, 0).
		/// </summary>
		public Rectangle(Size size)
			: this(0, 0, size.Width, size.Height)
		{
		}

		public int Left
		{
			get { return X; }
		}

		public int Top
		{
			get { return Y; }
		}

		public int Right
		{
			get { return X + Width; }
		}

		public int Bottom
		{
			get { return Y + Height; }
		}

		/// <summary>
		/// The top-left corner.
		/// </summary>
		public Vector2D Position
		{
			get { return new Vector2D(X, Y); }
		}

		public Size Size
		{
			get { return new Size(Width, Height); }
		}

		/// <summary>
		/// True when the rectangle covers no area.
		/// </summary>
		public bool IsEmpty
		{
			get { return Width <= 0 || Height <= 0; }
		}

		/// <summary>
		/// True when all four values are 0, e.g. a nine-patch rectangle that was not given.
		/// </summary>
		public bool IsZero
		{
			get { return X == 0 && Y == 0 && Width == 0 && Height == 0; }
		}

		public bool Contains(int x, int y)
		{
			return x >= X && x < X + Width && y >= Y && y < Y + Height;
		}

		public bool Contains(Point point)
		{
			return Contains(point.X, point.Y);
		}

		public static bool operator ==(Rectangle value1, Rectangle value2)
		{
			return value1.X == value2.X && value1.Y == value2.Y && value1.Width == value2.Width && value1.Height == value2.Height;
		}

		public static bool operator !=(Rectangle value1, Rectangle value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Rectangle other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Rectangle && Equals((Rectangle)obj);
		}

		public override int GetHashCode()
		{
			return X ^ (Y * 397) ^ (Width * 7919) ^ (Height * 104729);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1} Width:{2} Height:{3}}}", X, Y, Width, Height);
		}
	}
}

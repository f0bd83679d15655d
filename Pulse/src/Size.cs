using System;

namespace Pulse
{
	/// <summary>
	/// Integer width and height in pixels.
	/// </summary>
	public struct Size : IEquatable<Size>
	{
		public int Width;
		public int Height;

		public static readonly Size Empty = new Size(0, 0);

		public Size(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public bool IsEmpty
		{
			get { return Width == 0 && Height == 0; }
		}

		/// <summary>
		/// Each side is interpolated on its own and rounded to the nearest pixel.
		/// </summary>
		public static Size LinearInterpolation(Size value1, Size value2, float amount)
		{
			return new Size(
				MathHelper.LinearInterpolation(value1.Width, value2.Width, amount),
				MathHelper.LinearInterpolation(value1.Height, value2.Height, amount));
		}

		public static Size operator +(Size value1, Size value2)
		{
			return new Size(value1.Width + value2.Width, value1.Height + value2.Height);
		}

		public static bool operator ==(Size value1, Size value2)
		{
			return value1.Width == value2.Width && value1.Height == value2.Height;
		}

		public static bool operator !=(Size value1, Size value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Size other)
		{
			return Width == other.Width && Height == other.Height;
		}

		public override bool Equals(object obj)
		{
			return obj is Size && Equals((Size)obj);
		}

		public override int GetHashCode()
		{
			return Width ^ (Height * 397);
		}

		public override string ToString()
		{
			return string.Format("{{Width:{0} Height:{1}}}", Width, Height);
		}
	}
}

using System;

namespace Pulse
{
	/// <summary>
	/// RGBA colour with byte channels (0 to 255). The four bytes are laid out R, G, B, A, as the
	/// vertex formats send them to the GPU.
	/// </summary>
	public struct Color : IEquatable<Color>
	{
		public byte R;
		public byte G;
		public byte B;
		public byte A;

		public static readonly Color White = new Color(255, 255, 255, 255);
		public static readonly Color Black = new Color(0, 0, 0, 255);
		public static readonly Color Transparent = new Color(0, 0, 0, 0);
		public static readonly Color Yellow = new Color(255, 255, 0, 255);

		public Color(byte r, byte g, byte b, byte a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}

		/// <summary>
		/// Channel-wise product scaled back to 0..255, so White leaves a colour unchanged and a
		/// parent alpha of 128 halves the child's alpha.
		/// </summary>
		public static void Multiply(ref Color value1, ref Color value2, out Color result)
		{
			result = new Color(
				(byte)(value1.R * value2.R / 255),
				(byte)(value1.G * value2.G / 255),
				(byte)(value1.B * value2.B / 255),
				(byte)(value1.A * value2.A / 255));
		}

		/// <summary>
		/// Each channel is interpolated on its own and rounded to the nearest byte.
		/// </summary>
		public static Color LinearInterpolation(Color value1, Color value2, float amount)
		{
			return new Color(
				Lerp(value1.R, value2.R, amount),
				Lerp(value1.G, value2.G, amount),
				Lerp(value1.B, value2.B, amount),
				Lerp(value1.A, value2.A, amount));
		}

		private static byte Lerp(byte value1, byte value2, float amount)
		{
			return Saturate(MathHelper.LinearInterpolation(value1, value2, amount));
		}

		private static byte Saturate(int value)
		{
			return (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
		}

		/// <summary>
		/// Channel-wise sum, saturated at 255.
		/// </summary>
		public static Color operator +(Color value1, Color value2)
		{
			return new Color(
				Saturate(value1.R + value2.R),
				Saturate(value1.G + value2.G),
				Saturate(value1.B + value2.B),
				Saturate(value1.A + value2.A));
		}

		public static Color operator *(Color value1, Color value2)
		{
			Color result;
			Multiply(ref value1, ref value2, out result);
			return result;
		}

		public static bool operator ==(Color value1, Color value2)
		{
			return value1.R == value2.R && value1.G == value2.G && value1.B == value2.B && value1.A == value2.A;
		}

		public static bool operator !=(Color value1, Color value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(Color other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is Color && Equals((Color)obj);
		}

		public override int GetHashCode()
		{
			return R | (G << 8) | (B << 16) | (A << 24);
		}

		public override string ToString()
		{
			return string.Format("{{R:{0} G:{1} B:{2} A:{3}}}", R, G, B, A);
		}
	}
}

/*
 * Float-channel colour arithmetic: the static ref/out methods do the per-channel work, and the +
 * and * operators copy their operands into locals and call Add and Multiply. Equality compares
 * each channel exactly, with no tolerance, so colours reached by different float steps may compare
 * unequal.
 */
using System;

namespace Pulse
{
	/// <summary>
	/// RGBA colour with float channels where 1 is full intensity. Channels are not clamped, so
	/// particle colours and colour offsets may go below 0 or above 1 on the way.
	/// </summary>
	public struct ColorF : IEquatable<ColorF>
	{
		public float R;
		public float G;
		public float B;
		public float A;

		public static readonly ColorF White = new ColorF(1f, 1f, 1f, 1f);

		public ColorF(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}

		/// <summary>
		/// Byte channels divided by 255, so 255 becomes 1.
		/// </summary>
		public ColorF(Color color)
		{
			// The f suffix makes this float division; for example a byte of 128 becomes about
			// 0.502, where integer division would give only 0 or 1.
			R = color.R / 255f;
			G = color.G / 255f;
			B = color.B / 255f;
			A = color.A / 255f;
		}

		public static void Add(ref ColorF value1, ref ColorF value2, out ColorF result)
		{
			result = new ColorF(value1.R + value2.R, value1.G + value2.G, value1.B + value2.B, value1.A + value2.A);
		}

		public static void Sub(ref ColorF value1, ref ColorF value2, out ColorF result)
		{
			result = new ColorF(value1.R - value2.R, value1.G - value2.G, value1.B - value2.B, value1.A - value2.A);
		}

		public static void Multiply(ref ColorF value1, ref ColorF value2, out ColorF result)
		{
			result = new ColorF(value1.R * value2.R, value1.G * value2.G, value1.B * value2.B, value1.A * value2.A);
		}

		public static void Multiply(ref ColorF value, float scale, out ColorF result)
		{
			result = new ColorF(value.R * scale, value.G * scale, value.B * scale, value.A * scale);
		}

		/// <summary>
		/// A divider of zero gives infinite or NaN channels under float rules rather than an
		/// exception.
		/// </summary>
		public static void Divide(ref ColorF value, float divider, out ColorF result)
		{
			result = new ColorF(value.R / divider, value.G / divider, value.B / divider, value.A / divider);
		}

		/// <summary>
		/// Unlike Color.LinearInterpolation there is no rounding or saturation, so each channel
		/// keeps the float result as it is.
		/// </summary>
		public static ColorF LinearInterpolation(ColorF value1, ColorF value2, float amount)
		{
			return new ColorF(
				MathHelper.LinearInterpolation(value1.R, value2.R, amount),
				MathHelper.LinearInterpolation(value1.G, value2.G, amount),
				MathHelper.LinearInterpolation(value1.B, value2.B, amount),
				MathHelper.LinearInterpolation(value1.A, value2.A, amount));
		}

		public static ColorF operator +(ColorF value1, ColorF value2)
		{
			ColorF result;
			Add(ref value1, ref value2, out result);
			return result;
		}

		public static ColorF operator *(ColorF value1, ColorF value2)
		{
			ColorF result;
			Multiply(ref value1, ref value2, out result);
			return result;
		}

		public static bool operator ==(ColorF value1, ColorF value2)
		{
			// A NaN channel makes a colour unequal even to itself, and Equals follows the same
			// rule because it calls this operator.
			return value1.R == value2.R && value1.G == value2.G && value1.B == value2.B && value1.A == value2.A;
		}

		public static bool operator !=(ColorF value1, ColorF value2)
		{
			return !(value1 == value2);
		}

		public bool Equals(ColorF other)
		{
			return this == other;
		}

		public override bool Equals(object obj)
		{
			return obj is ColorF && Equals((ColorF)obj);
		}

		public override int GetHashCode()
		{
			// Each channel's hash is scaled by a different factor before the XOR, so colours that
			// differ only by swapping two channels usually hash differently.
			return R.GetHashCode() ^ (G.GetHashCode() * 397) ^ (B.GetHashCode() * 7919) ^ (A.GetHashCode() * 104729);
		}

		public override string ToString()
		{
			return string.Format("{{R:{0} G:{1} B:{2} A:{3}}}", R, G, B, A);
		}
	}
}

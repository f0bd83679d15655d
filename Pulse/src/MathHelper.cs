using System;

namespace Pulse
{
	/// <summary>
	/// Float helpers for angles, clamping and the interpolation functions that actions use.
	/// </summary>
	public static class MathHelper
	{
		public const float Pi = (float)Math.PI;

		public static float ToRadians(float degrees)
		{
			return degrees * (Pi / 180f);
		}

		public static float Sin(float radians)
		{
			return (float)Math.Sin(radians);
		}

		public static float Cos(float radians)
		{
			return (float)Math.Cos(radians);
		}

		/// <summary>
		/// min wins when min is greater than max.
		/// </summary>
		public static float Clamp(float value, float min, float max)
		{
			value = value > max ? max : value;
			return value < min ? min : value;
		}

		public static int Clamp(int value, int min, int max)
		{
			value = value > max ? max : value;
			return value < min ? min : value;
		}

		/// <summary>
		/// Remainder of value by count found through the precomputed 1/count; like the % operator
		/// it keeps the sign of value, so callers shift negative results up by count.
		/// </summary>
		public static int Mod(int value, int count, double inverseCount)
		{
			return value - (int)(value * inverseCount) * count;
		}

		public static float LinearInterpolation(float value1, float value2, float amount)
		{
			return value1 + (value2 - value1) * amount;
		}

		/// <summary>
		/// Rounds to the nearest integer, so 0 to 3 at 0.5 gives 2.
		/// </summary>
		public static int LinearInterpolation(int value1, int value2, float amount)
		{
			return (int)Math.Round(value1 + (value2 - value1) * amount, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Catmull-Rom spline through value1 (amount 0) and value2 (amount 1); previous and next
		/// set the slopes at the two ends.
		/// </summary>
		public static float CubicInterpolation(float previous, float value1, float value2, float next, float amount)
		{
			float amount2 = amount * amount;
			float amount3 = amount2 * amount;
			return 0.5f * (2f * value1
				+ (value2 - previous) * amount
				+ (2f * previous - 5f * value1 + 4f * value2 - next) * amount2
				+ (3f * value1 - previous - 3f * value2 + next) * amount3);
		}

		/// <summary>
		/// Hermite spline from start (amount 0) to end (amount 1) with the given end tangents.
		/// </summary>
		public static float HermiteInterpolation(float tangent1, float start, float end, float tangent2, float amount)
		{
			float amount2 = amount * amount;
			float amount3 = amount2 * amount;
			return (2f * amount3 - 3f * amount2 + 1f) * start
				+ (amount3 - 2f * amount2 + amount) * tangent1
				+ (-2f * amount3 + 3f * amount2) * end
				+ (amount3 - amount2) * tangent2;
		}
	}
}

using System;

namespace Pulse
{
	/// <summary>
	/// Comparison functions for rules and actions.
	/// </summary>
	public static class Comparers
	{
		/// <summary>
		/// IEquatable equality; two nulls are equal.
		/// </summary>
		public static bool Equals<T>(T value1, T value2) where T : IEquatable<T>
		{
			if (value1 == null) return value2 == null;
			return value1.Equals(value2);
		}
	}

	/// <summary>
	/// Gives a value that is only IComparable an IEquatable face: two values are equal when
	/// CompareTo says 0.
	/// </summary>
	public struct ComparableEquality<T> : IEquatable<ComparableEquality<T>> where T : IComparable
	{
		public T Value;

		public bool Equals(ComparableEquality<T> other)
		{
			if (Value == null) return other.Value == null;
			return Value.CompareTo(other.Value) == 0;
		}

		public override bool Equals(object obj)
		{
			return obj is ComparableEquality<T> && Equals((ComparableEquality<T>)obj);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}
	}
}

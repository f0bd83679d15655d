/*
 * Animates a 2D value from a start to an end over a duration as time is fed in through Step. Each
 * step turns elapsed time into a fraction from 0 to 1, shapes it with the time function and hands
 * it to the interpolation function. Equality and hashing compare instances by their settings.
 */
using System;
using Pulse;

namespace ReelEngine.EntityComponents
{
	public class SpeedInterpolation : IEquatable<SpeedInterpolation>
	{
		private readonly Func<float, float, float, float> _timeFunction;
		private readonly Func<Vector2D, Vector2D, float, Vector2D> _interpolationFunction;
		private readonly Vector2D _startValue;
		private readonly Vector2D _endValue;
		private Vector2D _curValue;
		private readonly float _duration;
		private float _elapsedTime;

		public SpeedInterpolation(float duration, Vector2D start, Vector2D end, Func<Vector2D, Vector2D, float, Vector2D> intFunc, Func<float, float, float, float> func)
		{
			// Value reads as zero, not the start value, until the first Step.
			_curValue = Vector2D.Zero;
			_duration = duration;
			_startValue = start;
			_endValue = end;
			_interpolationFunction = intFunc;
			_timeFunction = func;
		}

		public Vector2D Value { get { return _curValue; } }

		public void Step(float time)
		{
			// Update sees the new total before it is stored. With duration 2 and steps of 0.5, the
			// fractions are 0.25, 0.5 and so on, capped at 1.
			var nextTime = _elapsedTime + time;
			Update(nextTime);
			_elapsedTime = nextTime;
		}

		public bool IsDone
		{
			get
			{
				// A negative duration never finishes. A zero duration counts as done at once, even
				// before any Step.
				if (_duration < 0f)
					return false;

				return _elapsedTime >= _duration;
			}
		}


		protected void Update(float elapsedTime)
		{
			if (_interpolationFunction != null)
			{
				float pos = 1f;

				// With zero or negative duration the fraction stays 1, so the first step jumps
				// straight to the functions' result for 1.
				if (_duration > 0f)
					pos = Math.Min(1f, elapsedTime / _duration);

				_curValue = _interpolationFunction(_startValue, _endValue, _timeFunction(pos, 0f, 1f));
			}
		}

		public bool Equals(SpeedInterpolation obj)
		{
			if (obj != null)
			{
				return Math.Abs(_duration - obj._duration) <= float.Epsilon &&
				       _startValue.Equals(obj._startValue) && _endValue.Equals(obj._endValue) &&
				       _interpolationFunction.GetType() == obj._interpolationFunction.GetType() &&
				       _timeFunction.GetType() == obj._timeFunction.GetType();
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as SpeedInterpolation);
		}

		public override int GetHashCode()
		{
			int hash = _startValue.GetHashCode() ^ _endValue.GetHashCode()
			                                     | (int) (_duration*100000000);

			hash = hash ^ _interpolationFunction.GetType().GetHashCode() ^ _timeFunction.GetType().GetHashCode();
			return hash;
		}
	}
}

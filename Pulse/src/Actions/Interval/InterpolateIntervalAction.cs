/*
 * Moves a value from StartValue to EndValue over Duration. Each Update turns elapsed time into a
 * fraction, shapes it with TimeFunction and feeds it to InterpolateFunction, and the result goes
 * through Value, which reports changes via ValueChange. Begin reports the start value and End
 * forces the end value.
 */
using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This is continuous interval action with discrete result,
	/// which we interpolate between start and end values using time function
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class InterpolateIntervalAction<T>: AbstractIntervalAction where T: IEquatable<T>
	{
		private T _value;

		public InterpolateIntervalAction()
		{
			TimeFunction = DefaultTimeFunction;
		}

		public Func<Single, Single> TimeFunction;
		public Func<T, T, Single, T> InterpolateFunction;
		public T StartValue;
		public T EndValue;

		public event Action<T> ValueChange;

		protected Single DefaultTimeFunction(Single time)
		{
			return time;
		}

		public override void Begin()
		{
			base.Begin();
			_value = StartValue;
			if (ValueChange != null) ValueChange(_value);
		}

		public override void End()
		{
			// End always assigns and reports EndValue, even if the value already equals it, before
			// base.End raises Done.
			_value = EndValue;
			if (ValueChange != null) ValueChange(_value);
			base.End();
		}

		public InterpolateIntervalAction<T> WithParameters(Int32 duration, T start, T end,
			Func<T, T, Single, T> intFunc, Action<T> action)
		{
			WithDuration(duration);
			WithValues(start, end);
			WithAction(action);
			InterpolateFunction = intFunc;

			return this;
		}

		public InterpolateIntervalAction<T> WithValues(T start, T end)
		{
			StartValue = start;
			EndValue = end;
			return this;
		}

		public InterpolateIntervalAction<T> WithTimeFunction(Func<Single, Single> func)
		{
			TimeFunction = func;
			return this;
		}

		public InterpolateIntervalAction<T> WithInterpolateFunction(Func<T, T, Single, T> func)
		{
			InterpolateFunction = func;
			return this;
		}

		public InterpolateIntervalAction<T> WithAction(Action<T> action)
		{
			// Adds a subscriber rather than replacing one, so each call adds another handler.
			ValueChange += action;
			return this;
		}

		public T Value
		{
			get { return _value; }
			protected set
			{
				if (!_value.Equals(value))
				{
					_value = value;
					if (ValueChange != null) ValueChange(_value);
				}
			}
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			if (InterpolateFunction != null)
			{
				// This is the fraction of the duration that has elapsed, clamped to 1 below. For
				// example, Duration 200 with elapsed 50 gives 0.25, and elapsed 260 gives 1.
				Single t = elapsedtime * InverseDuration;
				Value = InterpolateFunction(StartValue, EndValue, TimeFunction(t < 1 ? t : 1));
			}

			return base.Update(elapsedtime, lastupdatetime);
		}
	}
}

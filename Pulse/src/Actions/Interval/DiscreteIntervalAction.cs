/*
 * Holds a value of type T for a fixed duration and reports it through ValueChange. Begin always
 * reports StartValue, while later assignments to Value report only when the value actually
 * changes. Finishing is left to the duration check of the base class.
 */
using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This is interval action, with discrete result
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class DiscreteIntervalAction<T>: AbstractIntervalAction
		where T: IEquatable<T>
	{
		private T _val;

		public DiscreteIntervalAction() {}

		public event Action<T> ValueChange;

		public override void Begin()
		{
			base.Begin();
			_val = StartValue;
			if (ValueChange != null) ValueChange(_val);
		}

		public DiscreteIntervalAction<T> WithParameters(Int32 duration, T value)
		{
			WithDuration(duration);
			WithValue(value);

			return this;
		}

		public DiscreteIntervalAction<T> WithValue(T start)
		{
			StartValue = start;
			return this;
		}

		public T StartValue { get; set; }

		public T Value
		{
			get { return _val; }
			protected set
			{
				if (!_val.Equals(value))
				{
					_val = value;
					if (ValueChange != null) ValueChange(_val);
				}
			}
		}
	}
}

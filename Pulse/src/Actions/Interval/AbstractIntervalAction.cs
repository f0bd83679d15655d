/*
 * Gives actions a fixed Duration, measured in the same units as the scaled step time, and finishes
 * them once elapsed time reaches it.
 */
using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This is abstract class for all interval actions
	/// </summary>
	public abstract class AbstractIntervalAction: AbstractAction
	{
		internal Int32 _duration;
		protected Single InverseDuration;

		public Int32 Duration
		{
			get { return _duration; }
			set { _duration = value; InverseDuration = _duration > 0 ? 1F / _duration : 0; }
		}

		public AbstractIntervalAction WithDuration(Int32 duration)
		{
			Duration = duration;
			return this;
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			// A negative duration never finishes here, and a duration of 0 finishes on the first
			// Step.
			return _duration >= 0 && elapsedtime >= _duration;
		}
	}
}

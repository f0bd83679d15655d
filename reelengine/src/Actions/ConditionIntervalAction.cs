/*
 * Ends as soon as the condition returns true or the base interval runs out; base.Update is called
 * first, so the interval advances on every step.
 */
using System;

using Pulse.Actions.Interval;

namespace ReelEngine.Actions
{
	public class ConditionIntervalAction : AbstractIntervalAction
	{
		public ConditionIntervalAction(Func<bool> condition)
		{
			_condition = condition;
		}

		protected override bool Update(float elapsedtime, float lastupdatetime)
		{
			var intervalFinished = base.Update(elapsedtime, lastupdatetime);
			return _condition() || intervalFinished;
		}

		private readonly Func<bool> _condition;
	}
}

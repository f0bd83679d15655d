/*
 * Finishes on the first step where the supplied condition returns true, calling it once per step
 * until then.
 */
using System;

using Pulse.Actions;

namespace ReelEngine.Actions
{
	public class ConditionAction : AbstractAction
	{
		public ConditionAction(Func<bool> condition)
		{
			_condition = condition;
		}

		protected override bool Update(float elapsedtime, float lastupdatetime)
		{
			return _condition();
		}

		private readonly Func<bool> _condition;
	}
}

/*
 * Runs a fixed set of interval actions side by side. Begin and End cascade to every child, and
 * each Update steps every child with the same frame delta until all of them report done.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval action runs many actions together in parallel
	/// </summary>
	public class ParallelIntervalAction: AbstractIntervalAction
	{
		private readonly AbstractIntervalAction[] _list;

		public ParallelIntervalAction(IList<AbstractIntervalAction> actions)
		{
			// Starting at -1, Duration becomes the longest child's duration, so children of 100
			// and 300 give 300.
			Int32 maxDuration = -1;
			Int32 count = actions.Count;
			_list = new AbstractIntervalAction[count];

			for (Int32 i = 0; i < count; i++)
			{
				AbstractIntervalAction action = actions[i];
				_list[i] = action;

				if (maxDuration < action._duration)
					maxDuration = action._duration;
			}

			Duration = maxDuration;
		}

		public ParallelIntervalAction(params AbstractIntervalAction[] actions) : this((IList<AbstractIntervalAction>)actions) {}

		public IReadOnlyList<AbstractIntervalAction> ChildActions { get { return _list; } }

		public override void Begin()
		{
			base.Begin();

			for (Int32 i = 0; i < _list.Length; i++) _list[i].Begin();
		}

		public override void End()
		{
			for (Int32 i = 0; i < _list.Length; i++) _list[i].End();

			base.End();
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			Boolean result = true;

			for (Int32 j = 0; j < _list.Length; j++)
			{
				// Uses &= rather than && so every child is stepped even after one reports
				// unfinished; children that have already finished just return true.
				result &= _list[j].Step(lastupdatetime);
			}

			return result;
		}
	}
}

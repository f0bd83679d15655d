/*
 * Restarts one interval action each time it finishes, either a given number of times or forever
 * when the count is 0, and raises Loop with the new count on each restart.
 */
using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval action repeats any other action a number of times
	/// </summary>
	public class RepeatIntervalAction: AbstractIntervalAction
	{
		private readonly AbstractIntervalAction _action;
		private readonly Int32 _totalIterations;

		public event Action<Int32> Loop;

		public RepeatIntervalAction(AbstractIntervalAction action): this(action, 0) {}

		/// <summary>
		/// Iterations = 0 to run eternally
		/// </summary>
		/// <param name="action"></param>
		/// <param name="iterations">Iterations count</param>
		public RepeatIntervalAction(AbstractIntervalAction action, Int32 iterations)
		{
			_action = action;
			_totalIterations = iterations;
			// The total length is the child's duration times the count, so an endless repeat
			// reports Duration 0.
			Duration = action._duration * _totalIterations;
		}

		private Int32 _iteration;

		public Int32 Iteration { get { return _iteration; } }

		public override void Begin()
		{
			base.Begin();
			_iteration = 0;
			_action.Begin();
		}

		public override void End()
		{
			_action.End();
			base.End();
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			if (_action.Step(lastupdatetime))
			{
				// With 3 iterations the count goes 1, 2, 3; the first two restart the child and
				// the third returns true.
				if (_iteration < _totalIterations || _totalIterations == 0) _iteration++;
				if (_iteration != _totalIterations)
				{
					_action.Begin();
					if (Loop != null) Loop(Iteration);
					return false;
				}

				return true;
			}

			return false;
		}
	}
}

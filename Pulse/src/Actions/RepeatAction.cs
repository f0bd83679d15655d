using System;

namespace Pulse.Actions
{
	/// <summary>
	/// This action repeats any other action a number of times.
	/// You can use it for any actions, not only interval actions
	/// </summary>
	public class RepeatAction: AbstractAction
	{
		private readonly AbstractAction _action;
		private readonly Int32 _totalIterations;
		private Int32 _iteration;

		public event Action<Int32> Loop;

		public RepeatAction(AbstractAction action): this(action, 0) {}

		/// <summary>
		/// Iterations count, 0 is for infinite
		/// </summary>
		/// <param name="action"></param>
		/// <param name="iterations"></param>
		public RepeatAction(AbstractAction action, Int32 iterations)
		{
			_action = action;
			_totalIterations = iterations;
		}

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
				// The counter stops at the total. With 0 (infinite) it keeps counting up.
				if (_iteration < _totalIterations || _totalIterations == 0) _iteration++;
				// With 3 iterations the third finish makes the counter 3 and the action ends. The
				// child restarts on the same frame, and the leftover time of that step isn't
				// carried over.
				if (_iteration != _totalIterations)
				{
					_action.Begin();
					// Loop receives the number of completed iterations.
					if (Loop != null) Loop(Iteration);
					return false;
				}

				return true;
			}

			return false;
		}
	}
}

/*
 * Runs any action for a fixed Duration, restarting it whenever it finishes until it has completed
 * Iterations times, or without limit when Iterations is 0. Only Duration ends the wrapper, so a
 * child that runs out early stays done until then.
 */
using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval action does action in fixed time
	/// </summary>
	public class TimedIntervalAction : AbstractIntervalAction
	{
		private readonly AbstractAction _action;
		private UInt32 _iteration;

		public event Action<UInt32> Loop;

		public TimedIntervalAction(AbstractAction action, Int32 duration, Int32 iterations = 1)
		{
			_action = action;
			Iterations = iterations;
			Duration = duration;
		}

		public UInt32 Iteration { get { return _iteration; } }

		public Int32 Iterations;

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
				_iteration++;

				// For example, with Duration 1000, Iterations 2 and a 300-long child, the child
				// runs twice and then idles until 1000.
				if (_iteration < Iterations || Iterations == 0)
				{
					_action.Begin();
					if (Loop != null) Loop(Iteration);
				}
			}

			return base.Update(elapsedtime, lastupdatetime);
		}
	}
}

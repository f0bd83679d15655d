using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval actions runs specified action in Update or in End stage only once.
	/// 
	/// It always takes no time at all
	/// </summary>
	public class FuncIntervalAction: AbstractIntervalAction
	{
		private readonly Action _action;
		private readonly Boolean _doActionOnEnd;
		private Boolean _finished;

		public FuncIntervalAction(System.Action action, Boolean doActionOnEnd = true)
		{
			_action = action;
			Duration = 0;
			_doActionOnEnd = doActionOnEnd;
		}

		protected override Boolean Update(Single elapsedtime, Single lastupdatetime)
		{
			// The callback runs at most once per Begin, either on the first step or on End when
			// doActionOnEnd is true.
			if (!_finished)
			{
				_finished = true;
				_action();
			}

			return true;
		}

		public override void Begin()
		{
			base.Begin();
			_finished = false;
		}

		public override void End()
		{
			// base.End comes first, so Done is raised before the callback runs.
			base.End();

			if (!_finished && _doActionOnEnd)
			{
				_finished = true;
				_action();
			}
		}
	}
}

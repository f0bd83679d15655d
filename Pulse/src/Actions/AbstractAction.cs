/*
 * Base lifecycle for timed actions: Begin resets elapsed time and arms the action, then each Step
 * adds the frame time scaled by TimeScale and asks the subclass's Update whether it has finished.
 * Done fires once, from Step or End, whichever first marks the action done.
 */
using System;

namespace Pulse.Actions
{
	/// <summary>
	/// This is abstract class for all actions
	/// </summary>
	public abstract class AbstractAction
	{
		public String Id;
		public Single TimeScale;
		/// <summary>
		/// Starts true, so calling Step on an action that was never begun returns true without
		/// calling Update.
		/// </summary>
		private Boolean _isDone = true;
		private Single _elapsed;

		public event Action Beginning;
		public event Action Done;

		protected AbstractAction()
		{
			TimeScale = 1;
		}

		public Single ElapsedTime { get { return _elapsed; } }

		/// <summary>
		/// Update method
		/// </summary>
		/// <param name="time">Time passed</param>
		/// <returns>True if action is finished</returns>
		public Boolean Step(Single time)
		{
			if (!_isDone)
			{
				_elapsed += time * TimeScale;
				if (Update(_elapsed, time * TimeScale))
				{
					_isDone = true;
					if (Done != null) Done();
					return true;
				}

				return false;
			}

			return true;
		}

		public virtual void Begin()
		{
			_elapsed = 0;
			_isDone = false;
			if (Beginning != null)
				Beginning();
		}

		public virtual void End()
		{
			if (!_isDone)
			{
				_isDone = true;

				if (Done != null)
					Done();
			}
		}

		public Boolean IsDone { get { return _isDone; } }

		protected abstract Boolean Update(Single elapsedtime, Single lastupdatetime);
	}
}

using System;

namespace Pulse.Actions.Interval
{
	/// <summary>
	/// This interval action does nothing.
	/// 
	/// You can use it as "sleep" inside sequence action
	/// </summary>
	public class EmptyIntervalAction: AbstractIntervalAction
	{
		public EmptyIntervalAction(Int32 duration = 0)
		{
			// In a sequence it only delays the following action by the duration.
			Duration = duration;
		}
	}
}

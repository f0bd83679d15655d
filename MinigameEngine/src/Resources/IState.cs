/*
 * A state with a read-only Id and entered flag, plus entering, entered and finished events.
 */
using System;

namespace MinigameEngine.Resources
{
	public interface IState
	{
		string Id
		{
			get;
		}

		bool IsEntered
		{
			get;
		}

		event Action Entering;
		event Action Entered;
		event Action Finished;
	}
}

/*
 * Handles a back-key press by starting an asynchronous action and reporting the press as handled
 * at once. When the action finishes or throws, the handler unregisters itself from the navigation
 * stack.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.View
{
    public class ActionTaskBackKeyHandler : IBackHandler
	{
		private readonly Func<Task> _task;
		private readonly INavigationStack _navigationStack;

		public ActionTaskBackKeyHandler(Func<Task> task, INavigationStack navigationStack)
		{
			_task = task;
			_navigationStack = navigationStack;
		}

		public bool HandleBackKey()
		{
		    Execute().ConfigureAwait(false);
			return true;
		}

		private async Task Execute()
		{
		    try
		    {
		        await _task().ConfigureAwait(false);
		    }
		    finally
		    {
		        _navigationStack.Unregister(this);
		    }
		}
	}
}

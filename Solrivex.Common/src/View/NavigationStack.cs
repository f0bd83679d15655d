/*
 * Keeps two lists of handlers, one for the back key and one for the space key, and forwards each
 * key press to the most recently registered handler of that kind. Registration and removal happen
 * under one shared lock, and the chosen handler is called after the lock is released.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.View
{
	public class NavigationStack : INavigationStack, IBackHandler, ISpaceHandler
	{
		private readonly object _lockObject = new object();
		private readonly List<IBackHandler> _stack = new List<IBackHandler>();
		private readonly List<ISpaceHandler> _spaceStack = new List<ISpaceHandler>();
		public void Register(IBackHandler handler)
		{
			lock (_lockObject)
			{
				_stack.Add(handler);
			}
		}

		public void RegisterSpace(ISpaceHandler handler)
		{
			lock (_lockObject)
			{
				_spaceStack.Add(handler);
			}
		}

		public void Unregister(IBackHandler handler)
		{
			lock (_lockObject)
			{
				_stack.Remove(handler);
			}
		}

		public void UnregisterSpace(ISpaceHandler handler)
		{
			lock (_lockObject)
			{
				_spaceStack.Remove(handler);
			}
		}

		public bool HandleBackKey()
		{
		    IBackHandler handler = null;
            lock (_lockObject)
		    {
		        // The first registered back handler is never called from here: with one entry or
		        // none, the press is reported as unhandled.
		        if (_stack.Count <= 1)
		        {
		            return false;
		        }
		        handler = _stack[_stack.Count - 1];
            }
		    return handler != null && handler.HandleBackKey();
		}

		public bool HandleSpaceKey()
		{
			// With no space handlers registered, the key is reported as unhandled.
			if (_spaceStack.Count <= 0)
			{
				return false;
			}

		    ISpaceHandler handler = null;
            lock (_lockObject)
			{
			    handler = _spaceStack[_spaceStack.Count - 1];
            }

            return handler.HandleSpaceKey();
		}
    }
}

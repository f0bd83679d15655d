using System;
using System.Threading;

namespace Solrivex.Shared.Utils
{
    /// <summary>
    /// Runs the action when disposed, once: a second Dispose does nothing.
    /// </summary>
    public class DisposeAction : IDisposable
    {
        private Action _action;

        public DisposeAction(Action action)
        {
            _action = action;
        }

        public void Dispose()
        {
            Interlocked.Exchange(ref _action, null)?.Invoke();
        }
    }
}

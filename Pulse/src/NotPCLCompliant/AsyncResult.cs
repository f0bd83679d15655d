/*
 * IAsyncResult whose wait handle becomes signaled the first time IsCompleted is assigned. It never
 * reports synchronous completion.
 */
using System;
using System.Threading;

namespace Pulse.NotPCLCompliant
{
    public sealed class AsyncResult : IAsyncResult
    {
        private readonly ManualResetEvent _mre;
        private bool _completed;

        public AsyncResult()
        {
            _mre = new ManualResetEvent(false);
        }

        public object AsyncState { get; internal set; }

        public WaitHandle AsyncWaitHandle { get { return _mre; } }

        public bool CompletedSynchronously { get { return false; } }

        public bool IsCompleted
        {
            get { return _completed; }
            // Sets the event on every assignment, even of false. Nothing here resets it, so once
            // signaled it stays signaled.
            internal set
            {
                _completed = value;
                _mre.Set();
            }
        }
    }
}

/*
 * Wraps a caller-supplied async cleanup delegate as IAsyncDisposable; each DisposeAsync call
 * invokes the delegate again and returns its task, so disposing twice runs the cleanup twice.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class AsyncDisposable : IAsyncDisposable
    {
        private readonly Func<Task> _disposeFactory;

        public AsyncDisposable(Func<Task> disposeFactory)
        {
            _disposeFactory = disposeFactory;
        }

        public Task DisposeAsync()
        {
            return _disposeFactory();
        }
    }
}

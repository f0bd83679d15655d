/*
 * Shows the inactive-session popup at most once at a time. Callers that arrive while it is open
 * await the same task instead of starting another operation. The task completes with true when the
 * operation ends, or carries the exception if starting it failed.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Features.Common;

namespace Solrivex.Features
{
    public class NotActiveSessionPopup : INotActiveSessionPopup, IErrorPopup
    {
        private readonly IContextHolder _contextHolder;
        private TaskCompletionSource<bool> _notActive = null;

        public NotActiveSessionPopup(IContextHolder contextHolder)
        {
            _contextHolder = contextHolder;
        }

        public async Task<bool> Show(string message)
        {
            // A fresh source is created only when none exists or the previous one has finished in
            // any state.
            if (_notActive == null || _notActive.Task.IsCompleted || _notActive.Task.IsFaulted ||
                _notActive.Task.IsCanceled)
            {
                _notActive = new TaskCompletionSource<bool>();
                try
                {
                    await _contextHolder.RootContext.StartChildOperation<NotActiveSessionOperation>()
                        .ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    _notActive.TrySetException(ex);
                    throw;
                }

                _notActive.TrySetResult(result: true);
            }

            return await _notActive.Task.ConfigureAwait(false);
        }
    }
}

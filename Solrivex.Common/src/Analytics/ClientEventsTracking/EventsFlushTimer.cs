/*
 * Calls a callback on the thread pool, first after dueTime and then again period after each call
 * returns, until the timer is cancelled or disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public sealed class EventsFlushTimer : CancellationTokenSource
    {
        public EventsFlushTimer(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
        {
            // The first delay observes Token, so cancelling before dueTime cancels it, and
            // NotOnCanceled keeps the loop from ever starting.
            Task.Delay(dueTime, Token)
                .ContinueWith(async (t, s) =>
                {
                    var tuple = (Tuple<TimerCallback, object>)s;

                    while (!IsCancellationRequested)
                    {
                        tuple.Item1(tuple.Item2);

                        // This delay has no token, so cancellation is noticed only after the
                        // current period has elapsed; the callback is not called again.
                        await Task.Delay(period).ConfigureAwait(false);
                    }
                },
                Tuple.Create(callback, state),
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.NotOnFaulted,
                TaskScheduler.Default);
        }

        protected override void Dispose(bool disposing)
        {
            // Cancel must come before base disposal, because Cancel on a disposed
            // CancellationTokenSource throws ObjectDisposedException.
            if (disposing)
                Cancel();

            base.Dispose(disposing);
        }
    }
}

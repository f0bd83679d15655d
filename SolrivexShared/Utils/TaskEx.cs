using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Shared.Utils
{
    public static class TaskEx
    {
        /// <summary>
        /// The task's result, or a TaskCanceledException when the timeout passes or the token is
        /// cancelled first. The abandoned task keeps running; its fault, if any, is observed here.
        /// </summary>
        public static async Task<T> ComposeTask<T>(this Task<T> task, TimeSpan timeout, CancellationToken token)
        {
            using (var delaySource = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                var delay = Task.Delay(timeout, delaySource.Token);
                var winner = await Task.WhenAny(task, delay).ConfigureAwait(false);
                if (winner == task)
                {
                    delaySource.Cancel();
                    return await task.ConfigureAwait(false);
                }
                IgnoreExceptions(task);
                throw new TaskCanceledException(task);
            }
        }

        /// <summary>
        /// Lets the task run on its own; a fault is observed and dropped.
        /// </summary>
        public static void IgnoreExceptions(Task task)
        {
            task.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}

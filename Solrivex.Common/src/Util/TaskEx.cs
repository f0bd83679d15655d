using System;
using System.Diagnostics;
using System.Threading.Tasks;
using MetroLog;
using Pulse;

namespace Solrivex.Common.Util
{
    /// <summary>
    ///     A utility class containing group of helper methods regarding <see cref="Task" />
    /// </summary>
    public static class TaskEx
    {
        /// <summary>
        /// Composes the task with game timeout.
        /// Attaches a base timeout and the gameToken which should make the task cancelled 
        /// </summary>
        /// <typeparam name="T">Task type</typeparam>
        /// <param name="task">The task which should be attached with the timeout and game token.</param>
        /// <param name="timeout">The timeout.</param>
        /// <param name="token">The game token.</param>
        /// <returns></returns>
        [DebuggerStepThrough]
        public static async Task<T> ComposeTaskWithGameTimeout<T>(this Task<T> task, TimeSpan timeout, System.Threading.CancellationToken token)
        {
            // The local source lets the timeout wait be cancelled once the task wins; the linked
            // source also ends it when the game token is cancelled.
            var taskTimeoutSource = new System.Threading.CancellationTokenSource();
            var combinedToken = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(taskTimeoutSource.Token, token);
            // Whichever finishes first decides the outcome; a cancelled game token completes the
            // wait task, so it also ends up in the throwing branch.
            var winner = await Task.WhenAny(task, GameTimer.Wait(timeout, combinedToken.Token));            
            if (winner == task)
            {
                //Just in case our task finished and timeout task wasn't cancelled - cancel it
                taskTimeoutSource.Cancel();
                // Awaiting the finished task rethrows its own exception rather than an aggregate
                // one.
                return await task;
            }
            else
            {
                // Note: Can't use await here, because that prevents this pattern from previous task being GC'ed and causes issues
                task.ContinueWith(async t =>
                {
                    // The abandoned task keeps running; awaiting it here observes any fault so it
                    // is not reported as unobserved.
                    try
                    {
                        // catch/unobserve potential faults of the abandoned task...
                        await t;
                    }
                    catch
                    {
                    }
                });
                // Timeout and game cancellation both surface as the same exception type carrying
                // the abandoned task.
                throw new TaskCanceledException(task);                
            }
        }


        /// <summary>
        /// Polls every frequency milliseconds while the condition holds; the default timeout of -1
        /// makes Task.Delay wait forever.
        /// </summary>
        public static async Task WaitWhile(Func<bool> condition, int frequency = 25, int timeout = -1)
        {
            var waitTask = Task.Run(async () =>
            {
                while (condition()) await Task.Delay(frequency);
            });

            // On timeout the polling loop keeps running in the background until the condition
            // turns false.
            if (waitTask != await Task.WhenAny(waitTask, Task.Delay(timeout)))
                throw new TimeoutException();
        }

        /// <summary>
        /// Same as WaitWhile with the condition inverted: polls until it becomes true.
        /// </summary>
        public static async Task WaitUntil(Func<bool> condition, int frequency = 25, int timeout = -1)
        {
            var waitTask = Task.Run(async () =>
            {
                while (!condition()) await Task.Delay(frequency);
            });

            if (waitTask != await Task.WhenAny(waitTask, Task.Delay(timeout)))
                throw new TimeoutException();
        }

        public static void FireAndForget(this Task task, ILogger logger)
        {
	        // Failures are only logged; the caller never sees them.
	        task.FireAndForget(ex => LogException(ex, logger));
        }

        public static void FireAndForget<T>(this Task<T> task, ILogger logger)
        {
	        task.FireAndForget(ex => LogException(ex, logger));
        }

	    /// <summary>
	    /// The async void body is what makes this fire-and-forget; every exception is caught so
	    /// none escapes onto the thread pool.
	    /// </summary>
	    private static async void FireAndForget(this Task task, Action<Exception> onException)
        {
            try
            {
                // Not resuming on the captured context keeps logging off the UI thread.
                await task.ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception exception)
            {
                onException?.Invoke(exception);
            }
	    }

	    private static void LogException(Exception exception, ILogger logger)
	    {

		    // With a null logger, exceptions are silently dropped.
		    if (exception == null || logger == null)
			    return;

			logger.Error("FireAndForget Exception", exception);

			// Only one level of inner exception is logged.
			if (exception.InnerException != null)
			{
				logger.Error("FireAndForget InnerException", exception.InnerException);
			}
		}
    }
}

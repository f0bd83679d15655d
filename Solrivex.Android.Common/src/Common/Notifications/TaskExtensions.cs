/*
 * Chains an async step after a task. The returned task finishes when the step's task does, or it
 * faults with the first inner exception of whichever task failed.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Android.Common.Notifications
{
    public static class TaskExtensions
    {
        public static Task Then(this Task parent, Func<Task> nextFunc)
        {
            var tcs = new TaskCompletionSource<object>();
            parent.ContinueWith(
                pt =>
                {
                    // A canceled parent is not faulted, so the step still runs. Only the first
                    // inner exception of a faulted parent is kept.
                    if (pt.IsFaulted)
                    {
                        tcs.SetException(parent.Exception.InnerException);
                    }
                    else
                    {
                        // An exception thrown synchronously by nextFunc faults the returned task.
                        Task childTask;
                        try
                        {
                            childTask = nextFunc();
                        }
                        catch (Exception ex)
                        {
                            tcs.SetException(ex);
                            return;
                        }
                        childTask.ContinueWith(
                            nt =>
                            {
                                if (nt.IsFaulted)
                                {
                                    tcs.SetException(childTask.Exception.InnerException);
                                }
                                else
                                {
                                    // A canceled child task also ends up here, so the chain
                                    // completes normally instead of as canceled.
                                    tcs.SetResult(null);
                                }
                            });
                    }
                });
            return tcs.Task;
        }
    }
}

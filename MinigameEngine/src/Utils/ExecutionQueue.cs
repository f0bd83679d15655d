/*
 * Runs an async function over arguments one batch at a time, keeping pending arguments in a FIFO
 * queue. Add either runs its argument at once when forced or enqueues it, then tries to start
 * draining. _processingCount acts as a busy flag shared by both paths: while a forced call or a
 * drain loop is running, TryProcess does not start another loop. When the cancellation token is
 * set, no new work starts and draining stops, leaving remaining arguments queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;

namespace MinigameEngine.Utils
{
    public class ExecutionQueue<T>
    {
        #region Private Variables
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusEngine: ExecutionQueue");

        private readonly Func<T, Task> _func;
        private readonly Queue<T> _argumentsQueue = new Queue<T>();
        private int _processingCount;
        private CancellationToken _cancellationToken;
        #endregion

        public ExecutionQueue(Func<T, Task> func, CancellationToken cancellationToken)
        {
            _cancellationToken = cancellationToken;
            _func = func;
        }

        public async Task Add(T arg, bool force = false)
        {
            // A forced argument bypasses the queue; raising _processingCount keeps the drain loop
            // from starting while it runs. Exceptions other than cancellation from this call reach
            // the caller.
            if (force && _cancellationToken.IsCancellationRequested == false)
            {
                try
                {
                    _processingCount++;
                    await Process(arg);
                }
                catch (OperationCanceledException)
                {
                    Log.Trace("Cancelled");
                }
                finally
                {
                    _processingCount--;
                }
            }
            else
            {
                _argumentsQueue.Enqueue(arg);
            }

            // Not awaited, so Add can return while queued items are still running.
            TryProcess();
        }

        public void Clear()
        {
            // Drops only pending arguments; an item already being processed continues.
            _argumentsQueue.Clear();
        }

        private async Task TryProcess()
        {
            // The count check lets just one drain loop start; a later Add finds the count positive
            // and only enqueues, and the running loop picks that item up.
            if (_argumentsQueue.Any() && _processingCount <= 0 && _cancellationToken.IsCancellationRequested == false)
            {
                _processingCount++;
                // Each failure is logged and the loop moves on, so one failing argument does not
                // block the rest of the queue.
                do
                {
                    try
                    {
                        var arg = _argumentsQueue.Dequeue();
                        await Process(arg);
                    }
                    catch (OperationCanceledException)
                    {
                        Log.Trace("Cancelled");
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Queued function failed", ex);
                    }
                } while (_argumentsQueue.Any() && _cancellationToken.IsCancellationRequested == false);


                // Clears the busy flag once the queue is empty or cancellation stops the loop.
                OnComplete();
            }
        }

        private Task Process(T arg)
        {
            return _func.Invoke(arg);
        }

        private void OnComplete()
        {
            _processingCount--;
        }
    }
}

/*
 * Runs work on one dedicated thread. TaskWorker starts a long-running task that installs a
 * ThreadSyncContext as that thread's synchronization context and pumps its queue until the
 * cancellation token fires. Post queues an action and returns at once; Send blocks the caller
 * until the action has run on the worker thread, or runs it inline when already there. The context
 * keeps a lock-guarded FIFO of work items and a semaphore that wakes the pump, and each wake
 * drains the whole queue. Run must have set the working thread before Send is called, or the
 * context throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    public class TaskWorker
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TaskWorker");

        private readonly ThreadSyncContext _syncContext;
        /// <summary>
        /// Completes once the pump loop ends, by cancellation or by an error; it is only ever given
        /// a result, never faulted or cancelled.
        /// </summary>
        private readonly TaskCompletionSource<VoidType> _taskCompletionSource = new TaskCompletionSource<VoidType>();

        public TaskWorker()
        {
            _syncContext = new ThreadSyncContext();
        }

        public void Run(CancellationToken canceletionToken)
        {
            // The start is not tied to the token, so the delegate runs even if the token is
            // already cancelled, and the finally below still completes CompletionTask. LongRunning
            // asks for a dedicated thread rather than a pool thread.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var threadId = Environment.CurrentManagedThreadId;
                    // Recording the thread id and installing the context here is what lets Send
                    // recognise calls made from this thread.
                    _syncContext.SetWorkingThread(threadId);
                    SynchronizationContext.SetSynchronizationContext(_syncContext);

                    try
                    {
                        // Cancellation surfaces as an OperationCanceledException from the
                        // semaphore wait inside Process and is logged here like any other error.
                        _syncContext.Process(canceletionToken);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error during execution work item: {0}", ex.Message);
                    }
                }
                finally
                {
                    _taskCompletionSource.TrySetResult(VoidType.Value);
                }

            }, CancellationToken.None, TaskCreationOptions.DenyChildAttach | TaskCreationOptions.HideScheduler | TaskCreationOptions.LongRunning, TaskScheduler.Current);
        }

        public Task CompletionTask
        {
            get { return _taskCompletionSource.Task; }
        }

        public void Post(Action action)
        {
            // Items posted before Run starts stay queued and the semaphore counts them, so they
            // run once the pump begins.
            _syncContext.Post(_ => action(), null);
        }

        public void Send(Action action)
        {
            // Current equals this context only on the worker thread after Run has installed it, so
            // a Send from inside a work item runs directly instead of waiting on itself.
            if (_syncContext == SynchronizationContext.Current)
            {
                action();
            }
            else
            {
                _syncContext.Send(_ => action(), null);
            }
        }
    }

    public class ThreadSyncContext : SynchronizationContext
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ThreadSyncContext");

        /// <summary>
        /// A non-null reset is signalled once the callback has run, and a blocked Send waits on
        /// that signal.
        /// </summary>
        private sealed class WorkItem
        {
            private readonly SendOrPostCallback _callback;
            private readonly object _state;
            private readonly ManualResetEventSlim _reset;

            public WorkItem(SendOrPostCallback callback, object state, ManualResetEventSlim reset)
            {
                if (callback == null) throw new ArgumentNullException("callback");
                _callback = callback;
                _state = state;
                _reset = reset;
            }

            public void Execute()
            {
                try
                {
                    _callback(_state);
                }
                finally
                {
                    // Signalled in finally, so a waiting sender is released even when the callback
                    // throws; the exception itself stays on the worker thread.
                    if (_reset != null)
                    {
                        _reset.Set();
                    }
                }
            }
        }

        public event Action<int> WorkingThreadChanged;

        /// <summary>
        /// Counts wake-ups for Process; a count with nothing queued only causes an empty drain.
        /// </summary>
        private readonly SemaphoreSlim _sync = new SemaphoreSlim(0);

        private readonly object _lockObject = new object();
        private int _executingThreadId;

        private readonly System.Collections.Generic.Queue<WorkItem> _workItems = new System.Collections.Generic.Queue<WorkItem>();

        public ThreadSyncContext()
        {
            // Int32.MinValue marks that no working thread has been set yet; SetWorkingThread
            // refuses it and Send checks for it.
            _executingThreadId = Int32.MinValue;
        }

        public void SetWorkingThread(int threadId)
        {
            if (threadId == Int32.MinValue) throw new ArgumentNullException("threadId");
            if (threadId != _executingThreadId)
            {
                _executingThreadId = threadId;
                // Raised only when the id actually changes.
                if (WorkingThreadChanged != null) WorkingThreadChanged(threadId);
            }
        }

        /// <summary>
        /// Runs items in FIFO order until it has executed breakingItem. With null it stops once
        /// Dequeue finds the queue empty; with a given item, everything queued before it runs
        /// first.
        /// </summary>
        private void ProcessQueue(WorkItem breakingItem)
        {
            WorkItem item;
            do
            {
                item = Dequeue();
                if (item != null) item.Execute();
            } while (item != breakingItem);
        }

        private WorkItem Dequeue()
        {
            WorkItem item = null;
            lock (_lockObject)
            {
                if (_workItems.Count > 0) item = _workItems.Dequeue();
            }
            return item;
        }

        private void Enqueue(WorkItem workItem)
        {
            lock (_lockObject)
            {
                _workItems.Enqueue(workItem);
            }
        }
        
        private int QueueLength()
        {
            lock (_lockObject)
            {
                return _workItems.Count;
            }
        }

        public void Process(CancellationToken canceletionToken)
        {
            do
            {
                // Throws OperationCanceledException once the token is cancelled, which ends the
                // loop through the handler in TaskWorker.Run.
                _sync.Wait(canceletionToken);
                try
                {
                    // An item that throws ends this drain; the items after it stay queued for the
                    // next wake-up.
                    ProcessQueue(null);
                }
                catch (Exception ex)
                {
                    Log.Error("Exception during process task worker: {0} ", ex.Message);
                }
            }
            while (!canceletionToken.IsCancellationRequested);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            // One release per posted item.
            Enqueue(new WorkItem(d, state, null));
            _sync.Release();
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            // Send needs the working thread id to choose between running inline and blocking, so
            // it refuses to run before SetWorkingThread.
            if (_executingThreadId == Int32.MinValue) throw new InvalidOperationException("working thread not initialized");
            if (Environment.CurrentManagedThreadId == _executingThreadId)
            {
                // We are running the thread would be dead-locked waiting
                // for process message so, instead, go ahead and process the
                // message even though we are not in the correct thread.
                var item = new WorkItem(d, state, null);
                Enqueue(item);
                _sync.Release(QueueLength());
                // Items queued earlier run first on this thread, keeping FIFO order, and the call
                // returns once the sent item itself has run.
                ProcessQueue(item);
            }
            else
            {
                using (var reset = new ManualResetEventSlim())
                {
                    Enqueue(new WorkItem(d, state, reset));
                    // The worker may already have dequeued the item by the time the queue is
                    // measured, so at least one release is made; SemaphoreSlim.Release rejects a
                    // count of zero.
                    _sync.Release(Math.Max(1, QueueLength()));
                    // Returns once Execute has signalled, even when the callback threw; such an
                    // exception is logged on the worker and not rethrown here.
                    reset.Wait();
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MetroLog;
using Pulse;

namespace Solrivex.Common.TaskQueue
{
    /// <summary>
    /// Runs background jobs keyed by TaskTypes flags; a new job waits for every tracked job whose
    /// key shares a flag bit with its type, so jobs of overlapping kinds never run at the same
    /// time.
    /// </summary>
    public class TaskQueue : ITaskQueue
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TaskQueue");

        /// <summary>
        /// Entries are never removed, so a finished task stays here and later jobs of that type
        /// still chain after it, which then completes at once.
        /// </summary>
        private readonly Dictionary<TaskTypes, Task> _tasks = new Dictionary<TaskTypes, Task>();

        private IThreadEnvironment _threadEnvironment;

        public TaskQueue(IThreadEnvironment threadEnvironment)
        {
            _threadEnvironment = threadEnvironment;
        }

        /// <summary>
        /// Check whether there are active tasks in the queue for a specified task type. Only task logged using <see cref="Add"/> or <see cref="TryExecute"/> are tracked.
        /// </summary>
        /// <param name="taskType">The task type to check the status of.</param>
        /// <returns>True if there are active tasks for the specified type.</returns>
        public bool IsActive(TaskTypes taskType)
        {
            // Matching is by bitwise overlap, not equality: with flags 1 and 2, a check for type 3
            // sees both entries.
            var before = _tasks.Where(pair => (pair.Key & taskType) != 0);
            // This method takes no lock itself; TryExecute calls it inside the lock on _tasks.
            return before.Any() && before.Any(pair => !pair.Value.IsCompleted);
        }

        /// <summary>
        /// Add a task to the queue. The queue prevents multiple tasks with the same type.
        /// </summary>
        /// <param name="factory">The factory creating the task.</param>
        /// <param name="taskType">The type of the task, to prevent duplication.</param>
        /// <param name="cancelationToken">The token for canceling a running task. This does not prevent the task from being executed.</param>
        /// <param name="onUiThread">Use this flag to force a continuation of a task on the UI thread.</param>
        public async Task Add(Func<Task> factory, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            Task currentTask;
            // The lock only covers registering the task; awaiting happens outside so other callers
            // are not blocked while it runs.
            lock (_tasks)
            {
                Log.Trace("Added task to {0} queue", taskType);

                currentTask = AddToQueue(factory, taskType, cancelationToken, onUiThread);
            }

            await currentTask;

            Log.Trace("Ended task to {0} flow", taskType);
        }

        /// <summary>
        /// Add a task to the queue, with an expected result. The queue prevents multiple tasks with the same type.
        /// </summary>
        /// <param name="factory">The factory creating the task.</param>
        /// <param name="taskType">The type of the task, to prevent duplication.</param>
        /// <param name="cancelationToken">The token for canceling a running task. This does not prevent the task from being executed.</param>
        /// <param name="onUiThread">Use this flag to force a continuation of a task on the UI thread.</param>
        /// <returns>The task result on completion.</returns>
        public async Task<T> Add<T>(Func<Task<T>> factory, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            Task<T> currentTask;
            lock (_tasks)
            {
                Log.Trace("Added task to {0} queue", taskType);

                currentTask = AddToQueue(factory, taskType, cancelationToken, onUiThread);
            }

            var result = await currentTask;

            Log.Trace("Ended task to {0} flow", taskType);
            return result;
        }

        /// <summary>
        /// Try to add a task to the queue, only if there are no other non-complete tasks of the same type, 
        /// otherwise return an already complete task.
        /// </summary>
        /// <param name="factory">The factory creating the task. Only invoked if the task is actually added to the queue.</param>
        /// <param name="taskType">The type of the task, to prevent duplication.</param>
        /// <param name="cancelationToken">The token for canceling a running task. This does not prevent the task from being executed.</param>
        /// <param name="onUiThread">Use this flag to force a continuation of a task on the UI thread.</param>
        public Task TryExecute(Func<Task> factory, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            lock (_tasks)
            {
                // The check and the add share one lock, so two callers cannot both see the type
                // idle and both start a job.
                if (IsActive(taskType))
                {
                    // Returns an already completed task, so a caller cannot tell "skipped" from
                    // "ran" by awaiting it.
                    return Task.FromResult<object>(null);
                }

                return AddToQueue(factory, taskType, cancelationToken, onUiThread);
            }
        }

        /// <summary>
        /// Try to add a task to the queue, only if there are no other non-complete tasks of the same type, 
        /// otherwise return an already complete task.
        /// </summary>
        /// <param name="factory">The factory creating the task. Only invoked if the task is actually added to the queue.</param>
        /// <param name="taskType">The type of the task, to prevent duplication.</param>
        /// <param name="cancelationToken">The token for canceling a running task. This does not prevent the task from being executed.</param>
        /// <param name="onUiThread">Use this flag to force a continuation of a task on the UI thread.</param>
        /// <returns>The result of the task. If task was not added yet, <c>default(T)</c> will be returned.</returns>
        public Task<T> TryExecute<T>(Func<Task<T>> factory, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            lock (_tasks)
            {
                if (IsActive(taskType))
                {
                    return Task.FromResult(default(T));
                }

                return AddToQueue(factory, taskType, cancelationToken, onUiThread);
            }
        }

        private Task AddToQueue(Func<Task> execute, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            Task task = null;

            // This query is lazy; it is enumerated again by WhenAll below, still under the
            // caller's lock.
            var before = _tasks.Where(pair => (pair.Key & taskType) != 0);
            if (before.Any())
            {
                // The continuation returns a Task that ContinueWith wraps, so a separate
                // completion source is used to signal when execute itself has finished.
                TaskCompletionSource<object> taskSource = new TaskCompletionSource<object>();
                task = taskSource.Task;
                Task
                    .WhenAll(before.Select(pair => pair.Value))
                    .ContinueWith(async last =>
                    {
                        // there was a task existing so lets perform the new task
                        try
                        {
                            if (!cancelationToken.IsCancellationRequested)
                            {
                                await execute();
                            }
                            // If execute throws, the completion source is faulted instead, so the
                            // returned task and anything chained after it still complete.
                            taskSource.TrySetResult(null);
                        }
                        catch (Exception ex)
                        {
                            taskSource.TrySetException(ex);
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.None,
                    onUiThread ? _threadEnvironment.TaskScheduler : TaskScheduler.Default);
                // Indexer rather than Add because the key may already exist; the newest task
                // replaces the earlier one of the same type.
                _tasks[taskType] = task;
            }
            else if (!cancelationToken.IsCancellationRequested)
            {
                // no existing task so lets invoke the new task
                task = execute();
                _tasks.Add(taskType, task);
            }

            // Null only when the token was already cancelled and nothing was queued.
            return task ?? Task.FromResult<object>(null);
        }

        private Task<T> AddToQueue<T>(Func<Task<T>> execute, TaskTypes taskType, CancellationToken cancelationToken, bool onUiThread = false)
        {
            Task<T> task = null;

            var before = _tasks.Where(pair => (pair.Key & taskType) != 0);
            if (before.Any())
            {
                TaskCompletionSource<T> taskSource = new TaskCompletionSource<T>();
                task = taskSource.Task;
                Task
                    .WhenAll(before.Select(pair => pair.Value))
                    .ContinueWith(async last =>
                    {
                        // there was a task existing so lets perform the new task
                        try
                        {
                            taskSource.TrySetResult(cancelationToken.IsCancellationRequested ? default(T) : await execute());
                        }
                        catch (Exception ex)
                        {
                            taskSource.TrySetException(ex);
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.None,
                    onUiThread ? _threadEnvironment.TaskScheduler : TaskScheduler.Default);
                _tasks[taskType] = task;
            }
            else if (!cancelationToken.IsCancellationRequested)
            {
                // no existing task so lets invoke the new task
                task = execute();
                _tasks.Add(taskType, task);
            }

            // A skipped job yields default(T), for example null for reference types or 0 for int.
            return task ?? Task.FromResult(default(T));
        }
    }
}

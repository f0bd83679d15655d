/*
 * Sorts spin-pause processors into three groups by their flags, then later runs their post-event
 * tasks in a fixed order. The params overload asks each processor whether to pause and registers
 * the ones that answered yes through the single-processor overload. ExecutePostEventTasks drains
 * the groups: the non-blocking tasks together with one blocking task, then the other blocking
 * tasks one by one, then the interrupting tasks one by one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class SpinPauseTaskResolutionStrategy<T> : ISpinPauseTaskResolutionStrategy<T> where T : ISpinPauseProcessor
    {
        /// <summary>
        /// Each processor is kept in at most one of these three dictionaries, because registering
        /// it again first removes it from all three. That is why ExecutePostEventTasks can copy a
        /// blocking entry into the non-blocking dictionary without a duplicate-key error.
        /// </summary>
        private readonly IDictionary<T, System.Func<Task>> _postEventNonBlockingTasks = new Dictionary<T, System.Func<Task>>();
        private readonly IDictionary<T, System.Func<Task>> _postEventBlockingTasks = new Dictionary<T, System.Func<Task>>();
        private readonly IDictionary<T, System.Func<Task>> _postEventInterruptingTasks = new Dictionary<T, System.Func<Task>>();

        public async Task AddAndExecuteValidationTask(T processSpinPause, bool willBlockSlotUi, bool willExitSlot)
        {
            if (processSpinPause != null)
            {
                var postEventTasks = processSpinPause.GetPostProcessSpinPauseTask(willBlockSlotUi, willExitSlot);

                if (postEventTasks != null)
                {
                    if (_postEventNonBlockingTasks.ContainsKey(processSpinPause))
                    {
                        _postEventNonBlockingTasks.Remove(processSpinPause);
                    }

                    if (_postEventBlockingTasks.ContainsKey(processSpinPause))
                    {
                        _postEventBlockingTasks.Remove(processSpinPause);
                    }

                    if (_postEventInterruptingTasks.ContainsKey(processSpinPause))
                    {
                        _postEventInterruptingTasks.Remove(processSpinPause);
                    }

                    // Interrupting takes precedence over UI blocking, so a processor with both
                    // flags goes only to the interrupting group.
                    if (processSpinPause.IsInterrupting)
                    {
                        _postEventInterruptingTasks.Add(processSpinPause, postEventTasks);
                    }
                    else if (processSpinPause.IsUiBlocking)
                    {
                        _postEventBlockingTasks.Add(processSpinPause, postEventTasks);
                    }
                    else
                    {
                        _postEventNonBlockingTasks.Add(processSpinPause, postEventTasks);
                    }
                }
            }
        }

        public async Task AddAndExecuteValidationTask(params T[] processSpinPauseTasks)
        {
            var shouldProcessSpinPause = new Dictionary<System.Type, bool>();
            foreach (var processSpinPauseTask in processSpinPauseTasks)
            {
                // Results are keyed by runtime type, so when two processors share a type, the
                // later result applies to both in the loop below.
                shouldProcessSpinPause[processSpinPauseTask.GetType()] = await processSpinPauseTask.ProcessSpinPause().ConfigureAwait(false);
            }

            foreach (var processSpinPauseTask in processSpinPauseTasks)
            {
                bool process;
                if (shouldProcessSpinPause.TryGetValue(processSpinPauseTask.GetType(), out process) && process)
                {
                    // Don't await here could cause deadlock when send spin in first action
                    var isBlocking = processSpinPauseTasks.Any(t => t.IsUiBlocking);
                    var isInterrupting = processSpinPauseTasks.Any(t => t.IsInterrupting);
                    // The single-processor overload contains no await, so its registration is
                    // complete when this call returns, even though the call is not awaited. The
                    // flags passed here come from the whole batch, not from this processor.
                    AddAndExecuteValidationTask(
                        processSpinPauseTask,
                        isBlocking,
                        isInterrupting);
                }
            }
        }

        public async Task ExecutePostEventTasks()
        {
            // Takes the first blocking entry that the dictionary enumerates, so it can run
            // alongside the non-blocking tasks; the Skip below leaves it out of the sequential
            // pass. Example: with blocking B1 and B2 and non-blocking N1, N1 and B1 run together,
            // then B2 runs.
            var firstUiBlockingTask = _postEventBlockingTasks.Any()
                ? _postEventBlockingTasks.First()
                : (KeyValuePair<T,  System.Func<Task>>?)null;

            if (firstUiBlockingTask != null)
            {
                _postEventNonBlockingTasks.Add(firstUiBlockingTask.Value);
            }

            // The clear runs as a continuation, so it happens even if a task fails, and awaiting
            // the continuation does not rethrow that failure here.
            await Task.WhenAll(_postEventNonBlockingTasks.Values.Select(operation => operation()))
                      .ContinueWith(task => _postEventNonBlockingTasks.Clear()).ConfigureAwait(false);

            foreach (var task in _postEventBlockingTasks.Skip(firstUiBlockingTask == null ? 0 : 1))
            {
                await task.Value().ConfigureAwait(false);
            }

            _postEventBlockingTasks.Clear();

            foreach (var task in _postEventInterruptingTasks)
            {
                await task.Value().ConfigureAwait(false);
            }

            _postEventInterruptingTasks.Clear();
        }
    }
}

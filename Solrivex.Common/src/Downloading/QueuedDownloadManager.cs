/*
 * Puts a priority heap in front of another download manager and decides which single queued task
 * the inner manager is asked to run. Starting a task reorders the heap and stops the previous top
 * only when it is displaced. Completion, failure and not-found events from the inner manager take
 * tasks off the heap and may start the next one. Queries pass straight through to the inner
 * manager, and every inner state change is raised again on this class's own event after the heap
 * has been updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// Runs one download at a time: the top of the priority heap is the only task the inner manager
    /// keeps running, and a new start that takes its place pauses it first.
    /// </summary>
    public class QueuedDownloadManager : IQueuedDownloadManager, IDownloadManager
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("QueuedDownloadManager");

        private readonly IDownloadManager _innerManager;
        private readonly IQueuedDownloadStrategy _queuedDownloadStrategy;
        /// <summary>
        /// Ordered by the default comparer of DownloadPriority, so the priority that compares
        /// greatest runs; among equal priorities the most recently pushed task sits on top.
        /// </summary>
        private readonly IPriorityStack<DownloadPriority, IDownloadTask> _priorityStack;

        /// <summary>
        /// Initialised to an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action<DownloadStateChangedArgs> DownloadStateChanged = a => {};

        public QueuedDownloadManager(IDownloadManager innerManager, IQueuedDownloadStrategy queuedDownloadStrategy)
        {
            _innerManager = innerManager;
            _queuedDownloadStrategy = queuedDownloadStrategy;
            _priorityStack = new Heap<DownloadPriority, IDownloadTask>();

            // Every inner state change is routed through OnDownloadStateChanged before it reaches
            // this class's subscribers.
            _innerManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        public void StartDownload(IDownloadTask downloadTask, DownloadPriority priority)
        {
            IDownloadTask topTask;
            // The top is captured before the heap changes so it can be compared with the new top
            // below.
            TryGetTopTask(out topTask);

            // Drops any earlier entry for the same task from both the heap and the inner manager,
            // so starting a queued task again only changes its priority. Example: a task queued at
            // Medium and started again at High ends up with one High entry.
            RemoveDownload(downloadTask);
            _priorityStack.Push(priority, downloadTask);
            // The old top is stopped only when the new task takes its place, so a higher-priority
            // task never runs alongside it and a top that stays is not stopped and restarted.
            if (topTask != null && !_priorityStack.Peek().Value.Equals(topTask))
                _innerManager.StopDownload(topTask);
            // Starts whatever is now on top; if the old top is still there, it is started again on
            // the inner manager.
            ResumeTopTask();
        }

        public void StartDownload(IDownloadTask downloadTask)
        {
            // Tasks started without a priority are queued at Medium.
            StartDownload(downloadTask, DownloadPriority.Medium);
        }

        public void StopDownload(IDownloadTask downloadTask)
        {
            IDownloadTask topTask;
            // Only the top task is running on the inner manager, so a task lower in the heap is
            // just removed. The next task is not started here; it waits for a later StartDownload,
            // ResumeAll or state change.
            if (TryGetTopTask(out topTask) && topTask.Equals(downloadTask))
                _innerManager.StopDownload(topTask);

            RemoveDownload(downloadTask);
        }

        public bool IsRunning(IDownloadTask downloadTask)
        {
            return _innerManager.IsRunning(downloadTask);
        }

        public void RemoveDownload(IDownloadTask downloadTask)
        {
            _innerManager.RemoveDownload(downloadTask);

            // FindByValue returns a copied list, so removing its entries inside the loop does not
            // disturb the enumeration.
            var found = _priorityStack.FindByValue(downloadTask);
            foreach (var item in found)
            {
                _priorityStack.Remove(item.Key, item.Value);
            }
        }

        public DownloadState GetDownloadState(IDownloadTask download)
        {
            return _innerManager.GetDownloadState(download);
        }

        public void PauseAll()
        {
            // Only the top task is ever started by this class, so stopping it pauses the whole
            // queue; the heap itself is kept for ResumeAll.
            PauseTopTask();
        }

        public DownloadInfo GetDownloadInfo(IDownloadTask task)
        {
            return _innerManager.GetDownloadInfo(task);
        }

        public List<DownloadInfo> GetDownloadsByType(string downloadType)
        {
            return _innerManager.GetDownloadsByType(downloadType);
        }

        public DownloadInfo GetDownloadInfo(DownloadId downloadId)
        {
            return _innerManager.GetDownloadInfo(downloadId);
        }

        public void ResumeAll()
        {
            ResumeTopTask();
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs downloadStateChangedArgs)
        {
            // The condition holds exactly for Completed, Failed and NotFound; other states skip
            // the queue logic and are only forwarded.
            if (!(downloadStateChangedArgs.State != DownloadState.Completed
                && downloadStateChangedArgs.State != DownloadState.Failed)
                || downloadStateChangedArgs.State == DownloadState.NotFound)
            {
                var found = _priorityStack.FindByValue(downloadStateChangedArgs.Task).ToList();
                // Tasks started directly on the inner manager were never queued here; their event
                // is forwarded once and the heap is left alone.
                if (found.Count == 0)
                {
                    // not managed download.
                    DownloadStateChanged(downloadStateChangedArgs);
                    return;
                }

                if (downloadStateChangedArgs.State == DownloadState.Failed)
                {
                    // Without SkipFailure, a failed task stays on top and is not restarted here,
                    // so the queue waits until that task is started again or removed.
                    if (_queuedDownloadStrategy.SkipFailure)
                    {
                        _priorityStack.RemoveByValue(downloadStateChangedArgs.Task);
                        ResumeTopTask();
                    }
                }
                else if (downloadStateChangedArgs.State == DownloadState.NotFound)
                {
                    // A missing download is always dropped and the next one started, whatever the
                    // strategy says.
                    _priorityStack.RemoveByValue(downloadStateChangedArgs.Task);
                    ResumeTopTask();
                }
                else if (downloadStateChangedArgs.State == DownloadState.Completed)
                {
                    _priorityStack.RemoveByValue(downloadStateChangedArgs.Task);

                    // Otherwise the next task waits for ResumeAll or StartDownload.
                    if (_queuedDownloadStrategy.StartNextDownloadingAutomatically)
                    {
                        ResumeTopTask();
                    }
                }
            }
            // Raised after the heap update, so subscribers already see the next task started.
            DownloadStateChanged(downloadStateChangedArgs);
        }

        private void PauseTopTask()
        {
            IDownloadTask task;
            if (TryGetTopTask(out task))
                _innerManager.StopDownload(task);
        }

        private void ResumeTopTask()
        {
            IDownloadTask task;
            if (TryGetTopTask(out task))
                _innerManager.StartDownload(task);
        }

        /// <summary>
        /// Reads the top without removing it; an empty heap gives null and false.
        /// </summary>
        private bool TryGetTopTask(out IDownloadTask downloadTask)
        {
            if (_priorityStack.Count > 0)
            {
                downloadTask = _priorityStack.Peek().Value;
                return true;
            }
            else
            {
                downloadTask = null;
                return false;
            }
        }
    }
}

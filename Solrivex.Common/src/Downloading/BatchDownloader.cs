/*
 * Runs queued downloads in a bounded batch. Start subscribes to the manager's state events and
 * fills up to the configured number of slots from the queue. Each completion or failure of a task
 * this batch started frees a slot, is reported to the watcher and triggers another refill. Events
 * for other tasks are ignored. The running list is the shared state and is guarded by locking on
 * the list itself. The batch stops itself once the queue is empty and nothing is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Downloading
{
    public class BatchDownloader : IBatchDownloader
    {
        private readonly IDownloadManager _downloadManager;
        private readonly IQueuedDownloads _queuedDownloads;
        private readonly IDownloadWatcher _downloadWatcher;
        private readonly int _simultaneousDownloads;
        /// <summary>
        /// Tasks started by this batch and not yet finished; the list also serves as the lock
        /// object for every access to it.
        /// </summary>
        private readonly List<IDownloadTask> _runningDownloads;

        public BatchDownloader(IDownloadManager downloadManager, IQueuedDownloads queuedDownloads, IDownloadWatcher downloadWatcher, int simultaneousDownloads)
        {
            _downloadManager = downloadManager;
            _queuedDownloads = queuedDownloads;
            _downloadWatcher = downloadWatcher;
            _simultaneousDownloads = simultaneousDownloads;
            _runningDownloads = new List<IDownloadTask>();
        }

        /// <summary>
        /// Membership is checked under the lock, but the handlers run after the lock is released.
        /// States other than Completed, Failed and NotFound leave the batch unchanged.
        /// </summary>
        private void OnDownloadStateChanged(DownloadStateChangedArgs obj)
        {
            lock (_runningDownloads)
            {
                if (!_runningDownloads.Any(download => obj.Task.Equals(download)))
                    return; //not our download
            }
            if (obj.State == DownloadState.Completed)
            {
                OnComplete(obj.Task);
            }
            else if (obj.State == DownloadState.Failed || obj.State == DownloadState.NotFound)
            {
                OnFailed(obj.Task);
            }
        }

        /// <summary>
        /// Unlike OnFailed, this notifies the watcher and refills even if the task left the running
        /// list between the event check and this lock.
        /// </summary>
        private void OnComplete(IDownloadTask task)
        {
            _downloadManager.RemoveDownload(task);
            lock (_runningDownloads)
            {
                var ourTask = _runningDownloads.FirstOrDefault(task.Equals);
                if (ourTask != null)
                {
                    _runningDownloads.Remove(ourTask);
                }
            }
            _downloadWatcher.OnDownloadComplete(task);
            RunNextDownloads();
        }

        /// <summary>
        /// If the task is no longer in the running list, for instance after Stop cleared it, this
        /// returns without notifying the watcher or refilling.
        /// </summary>
        private void OnFailed(IDownloadTask task)
        {
            lock (_runningDownloads)
            {
                var ourTask = _runningDownloads.FirstOrDefault(task.Equals);
                if (ourTask != null)
                {
                    _downloadManager.RemoveDownload(task);
                    _runningDownloads.Remove(ourTask);
                }
                else
                {
                    return;
                }
            }
            _downloadWatcher.OnDownloadFailed(task);
            RunNextDownloads();
        }

        private void StartDownload(IDownloadTask nextTask)
        {
            _downloadManager.StartDownload(nextTask);
        }

        public void Start()
        {
            IsRunning = true;
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
            RunNextDownloads();
        }

        public bool IsRunning { get; private set; }

        /// <summary>
        /// Example: with a limit of 3 and five queued tasks, three start here, and each finish
        /// starts one more. After the fifth finishes, the queue returns null with zero running, so
        /// Stop is called; it takes this same lock again, which works because C# locks are
        /// re-entrant on one thread. With a limit of zero or less the loop body never runs.
        /// </summary>
        private void RunNextDownloads()
        {
            lock (_runningDownloads)
            {
                while (_runningDownloads.Count < _simultaneousDownloads)
                {
                    var nextTask = GetNextTask();
                    if (nextTask == null)
                    {
                        if (_runningDownloads.Count == 0)
                        {
                            Stop();
                        }
                        break;
                    }
                    StartDownload(nextTask);
                    _runningDownloads.Add(nextTask);
                }
            }
        }

        /// <summary>
        /// Unsubscribing first means state events raised while the remaining downloads are stopped
        /// are not handled here. Clearing the list lets a later Start refill from the queue.
        /// </summary>
        public void Stop()
        {
            IsRunning = false;
            _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
            lock (_runningDownloads)
            {
                foreach (var download in _runningDownloads)
                {
                    _downloadManager.StopDownload(download);
                }
                _runningDownloads.Clear();
            }
        }

        IDownloadTask GetNextTask()
        {
            return _queuedDownloads.GetNextTask();
        }
    }
}

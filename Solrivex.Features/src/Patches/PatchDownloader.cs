/*
 * Drives a queue of download tasks through the download manager one after another and reports the
 * overall outcome as a Task of DownloadState. Download subscribes to download state and connection
 * type events, then RunNextDownload pulls the next task from the queue. Each terminal event for
 * the current task either starts the next one, restarts it or calls Stop, which detaches both
 * handlers and resolves the pending task. Connection changes pause or resume every download, and
 * per-task failure counts live in _failedTasks, which is accessed under a lock.
 */
using MetroLog;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Patches
{
    /// <summary>
    /// Downloads queued tasks one at a time and completes with Completed when the queue is empty,
    /// or NotFound when a task is missing. A failed task is retried up to six times; its seventh
    /// failure ends the download with Failed.
    /// </summary>
    public class PatchDownloader
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PatchDownloader>();

        private readonly IDownloadManager _downloadManager;
        private readonly IQueuedDownloads _queuedDownloads;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IDownloadWatcher _downloadWatcher;

        /// <summary>
        /// The task the manager is working on; state events for any other task are ignored. It is
        /// null once the queue runs dry.
        /// </summary>
        private IDownloadTask _currentTask;
        private TaskCompletionSource<DownloadState> _taskSource;
        /// <summary>
        /// Failure counts per task, keyed through DownloadTaskEqualityComparer rather than the
        /// task's default equality; an entry is cleared on completion, on NotFound or on the final
        /// failure.
        /// </summary>
        private readonly Dictionary<IDownloadTask, int> _failedTasks = new Dictionary<IDownloadTask, int>(new DownloadTaskEqualityComparer());

        public PatchDownloader(IDownloadManager downloadManager, IQueuedDownloads queuedDownloads,
            IDownloadWatcher downloadWatcher, IConnectionTypeProvider connectionTypeProvider)
        {
            _downloadManager = downloadManager;
            _queuedDownloads = queuedDownloads;
            _downloadWatcher = downloadWatcher;
            _connectionTypeProvider = connectionTypeProvider;
        }
        
        public Task<DownloadState> Download()
        {
            // A second call while a run is pending returns the same task and starts nothing.
            if (_taskSource != null) 
                return _taskSource.Task;

            _taskSource = new TaskCompletionSource<DownloadState>();

            // Both handlers are attached before the first download starts, so events from that
            // download reach them.
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
            _connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
            
            // Stop clears the source if the run ends before this returns (no file to fetch).
            var task = _taskSource.Task;
            RunNextDownload();

            return task;
        }

        private void Stop(DownloadState state)
        {
            _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
            _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
            // After a normal finish _currentTask is null and nothing is stopped; on Failed or
            // NotFound the current task is still set and is stopped here.
            if (_currentTask != null) _downloadManager.StopDownload(_currentTask);

            if (_taskSource != null)
            {
                _taskSource.TrySetResult(state);
                _taskSource = null;
            }
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs obj)
        {
            // Only Completed, Failed and NotFound for the current task matter; other states and
            // events for other tasks fall through.
            if (obj.State == DownloadState.Completed && _currentTask.Equals(obj.Task))
            {
                OnComplete(obj.Task);
            }

            else if (obj.State == DownloadState.Failed && _currentTask.Equals(obj.Task))
            {
                OnFailed(obj.Task);
            }

            else if (obj.State == DownloadState.NotFound && _currentTask.Equals(obj.Task))
            {
                OnNotFound(obj.Task);
            }
        }

        private void OnConnectionTypeChange(ConnectionType type)
        {
            // The pause or resume runs on the thread pool and is not awaited, so the handler
            // returns at once; connection types other than Unknown, Mobile and WiFi change
            // nothing.
            if (type == ConnectionType.Unknown)
                Task.Run(() => _downloadManager.PauseAll()).ConfigureAwait(false);

            if (type == ConnectionType.Mobile || type == ConnectionType.WiFi)
                Task.Run(() => _downloadManager.ResumeAll()).ConfigureAwait(false);
        }

        /// <summary>
        /// A finished task loses its failure count, leaves the manager and is reported to the
        /// watcher before the queue moves on.
        /// </summary>
        private void OnComplete(IDownloadTask task)
        {
            RemoveFromFailed(task);
            _downloadManager.RemoveDownload(task);
            _downloadWatcher.OnDownloadComplete(task);

            RunNextDownload();
        }

        private void OnFailed(IDownloadTask task)
        {
            // With an Unknown connection the failure is neither counted nor restarted; it is only
            // logged, and the task stays current.
            if (_connectionTypeProvider.ConnectionType != ConnectionType.Unknown)
            {
                lock (_failedTasks)
                {
                    // Restarts happen while the stored count is 0 to 5, so a task is restarted up
                    // to six times. The seventh failure clears its counter and ends the whole
                    // download with Failed.
                    if (_failedTasks.TryGetValue(task, out var count) && count > 5)
                    {
                        _failedTasks.Remove(task);
                        _downloadWatcher.OnDownloadFailed(task);
                        Stop(DownloadState.Failed);
                    }

                    else
                    {
                        _failedTasks[task] = count + 1;
                        _downloadManager.StartDownload(task);
                    }
                }
            }

            Log.Info("{0} is failed on {1}", task, _connectionTypeProvider.ConnectionType);
        }

        /// <summary>
        /// A missing file is not retried: its count is dropped, the watcher is told and the whole
        /// run ends with NotFound.
        /// </summary>
        private void OnNotFound(IDownloadTask task)
        {
            RemoveFromFailed(task);

            _downloadWatcher.OnDownloadFailed(task);
            
            Stop(DownloadState.NotFound);
            
            Log.Info("{0} NotFound!", task, _connectionTypeProvider.ConnectionType);
        }

        private IDownloadTask GetNextTask()
        {
            return _queuedDownloads.GetNextTask();
        }

        private void StartDownload(IDownloadTask nextTask)
        {
            _downloadManager.StartDownload(nextTask);
        }

        /// <summary>
        /// A null task means the queue is used up, so the run ends with Completed; this can happen
        /// inside the first Download call.
        /// </summary>
        private void RunNextDownload()
        {
            _currentTask = GetNextTask();

            if (_currentTask == null)
            {
                Stop(DownloadState.Completed);
            }
            else
                StartDownload(_currentTask);
        }
        
        /// <summary>
        /// Does nothing for a task with no recorded failure.
        /// </summary>
        private void RemoveFromFailed(IDownloadTask task)
        {
            lock (_failedTasks)
            {
                if (_failedTasks.ContainsKey(task))
                    _failedTasks.Remove(task);
            }
        }
    }
}

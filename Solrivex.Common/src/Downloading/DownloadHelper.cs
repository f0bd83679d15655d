/*
 * Wraps the download manager with checks based on its stored download info: whether a task is
 * completed or running, and starting a task only when an equal one is not already downloading or
 * done. The stored info can belong to a different task than the one asked about. In that case the
 * checks answer false, and a start removes the other task and deletes its file first. Removal
 * pairs dropping the manager's record with deleting the destination file. GetDownloadTask turns
 * tracker events into an awaitable bool.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Analytics;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    public class DownloadHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DownloadHelper>();

        private readonly IDownloadManager _downloadManager;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly IAnalyticsService _analytics;

        public DownloadHelper(IDownloadManager downloadManager, ILocalFileSystem localFileSystem, IAnalyticsService analytics)
        {
            _downloadManager = downloadManager;
            _localFileSystem = localFileSystem;
            _analytics = analytics;
        }

        /// <summary>
        /// The tracker starts before the optional StartDownload, so no completion or failure is
        /// missed. TrySetResult keeps a repeated event from throwing once the result is set. On
        /// failure, the download record and its destination file are removed before the task
        /// resolves to false.
        /// </summary>
        public Task<bool> GetDownloadTask(IDownloadTask download, bool startDownload = false)
        {
            var tracker = new DownloadTracker(_downloadManager, download);
            var res = new TaskCompletionSource<bool>();
            tracker.Completed += () => { res.TrySetResult(true); };
            tracker.Failed += () =>
            {
                RemoveDownloadingResource(download);
                res.TrySetResult(false);
            };
            tracker.StartTracking();
            if (startDownload)
            {
                _downloadManager.StartDownload(download);
            }

            return res.Task;
        }

        /// <summary>
        /// Answers true only when the stored info holds this task or no task, and its state is
        /// Completed; every other case is logged and answers false. IsRunning below works the same
        /// way for Downloading.
        /// </summary>
        public bool IsLoaded(IDownloadTask downloadTask)
        {
            var savedDownloadInfo = _downloadManager.GetDownloadInfo(downloadTask);
            if (savedDownloadInfo.Task != null && !savedDownloadInfo.Task.Equals(downloadTask))
            {
                Log.Info("IsLoaded=false for downloadTask {0} " + Environment.NewLine + "Because exists download task {1}", downloadTask, savedDownloadInfo.Task);
                return false;
            }
            if (savedDownloadInfo.State == DownloadState.Completed)
                return true;
            Log.Info("IsLoaded=false for downloadTask {0} because downloadsstate ={1}", downloadTask, savedDownloadInfo.State);
            return false;
        }

        public bool IsRunning(IDownloadTask downloadTask)
        {
            var savedDownloadInfo = _downloadManager.GetDownloadInfo(downloadTask);
            if (savedDownloadInfo.Task != null && !savedDownloadInfo.Task.Equals(downloadTask))
            {
                Log.Info("IsRunning=false for downloadTask {0} " + Environment.NewLine + "Because exists download task {1}", downloadTask, savedDownloadInfo.Task);
                return false;
            }
            if (savedDownloadInfo.State == DownloadState.Downloading)
                return true;
            Log.Info("IsRunning=false for downloadTask {0} because downloadsstate ={1}", downloadTask, savedDownloadInfo.State);
            return false;
        }

        public void RemoveDownloadingResource(IDownloadTask downloadTask)
        {
            RemoveDownload(downloadTask);
            RemoveFileResource(downloadTask);
        }

        /// <summary>
        /// Returns whether a new download was started. Example: if the stored info holds a
        /// different task, that task's record and file are removed and this one starts. If it holds
        /// this task in Downloading or Completed state, nothing changes and false is returned. In
        /// any other state, such as Failed, any file at the destination is deleted first, so the
        /// new download writes to an empty destination.
        /// </summary>
        public bool StartDownloadingResource(IDownloadTask downloadTask)
        {
            if (downloadTask == null)
            {
                Log.Info("StartDownloadingResource was called with null downloadTask");
                return false;
            }
            var savedDownloadInfo = _downloadManager.GetDownloadInfo(downloadTask);
            if (savedDownloadInfo.Task != null && !savedDownloadInfo.Task.Equals(downloadTask))
            {
                Log.Info("StartDownloadingResource removing download for downloadTask {0} " + Environment.NewLine + "Because exists download task {1}", downloadTask, savedDownloadInfo.Task);
                RemoveDownload(savedDownloadInfo.Task);
                RemoveFileResource(savedDownloadInfo.Task);
            }
            else if (savedDownloadInfo.State == DownloadState.Downloading || savedDownloadInfo.State == DownloadState.Completed)
            {
                Log.Info("StartDownloadingResource found existing download for downloadTask {0} of stat {1}" + Environment.NewLine + "Because exists download task {2}", downloadTask, savedDownloadInfo.State, savedDownloadInfo.Task);
                return false;
            }
            RemoveFileResource(downloadTask);
            StartDownload(downloadTask);
            return true;
        }

        private void StartDownload(IDownloadTask downloadTask)
        {
            _downloadManager.StartDownload(downloadTask);
        }

        /// <summary>
        /// Tasks with a null Id are skipped and never passed to the manager.
        /// </summary>
        private void RemoveDownload(IDownloadTask downloadTask)
        {
            if (downloadTask != null && downloadTask.Id != null)
            {
                _downloadManager.RemoveDownload(downloadTask);
            }
        }

        /// <summary>
        /// Any exception from getting or deleting the file is reported to analytics and swallowed,
        /// so file removal never fails the caller.
        /// </summary>
        private void RemoveFileResource(IDownloadTask task)
        {
            try
            {
                if (task == null) return;
                var file = _localFileSystem.GetFile(task.Destination);
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            catch (Exception ex)
            {
                _analytics.LogException(ex);
            }
        }
    }
}

/*
 * Starts, stops and tracks file downloads through the FileDownloader, keeping two views of each
 * download. _runnigDownloads holds the cancellation source of every download started in this
 * instance. _downloadsList persists each task with its last state. State events from the
 * downloader are mirrored into the persisted list and then re-raised to this class's own
 * subscribers. Queries combine both views, so a download persisted as Downloading but absent from
 * the running set is reported as Suspended or Unknown, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    public class DownloadManager : IDownloadManager, IDisposable, Services.IAsyncDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DownloadManager");
        private readonly FileDownloader _downloader;
        private readonly IDownloadsList _downloadsList;
        /// <summary>
        /// Keyed with DownloadTaskEqualityComparer, so two task objects that compare equal share
        /// one running entry.
        /// </summary>
        private readonly ConcurrentDictionary<IDownloadTask, CancellationTokenSource> _runnigDownloads;
        private bool _disposed;

        /// <summary>
        /// The empty default handler lets the event be raised without a null check when nobody has
        /// subscribed.
        /// </summary>
        public event Action<DownloadStateChangedArgs> DownloadStateChanged = a => { };

        public DownloadManager(FileDownloader downloader, IDownloadsList downloadsList)
        {
            _downloader = downloader;
            _downloadsList = downloadsList;
            _downloader.DownloadStateChanged += OnDownloadStateChanged;
            _runnigDownloads = new ConcurrentDictionary<IDownloadTask, CancellationTokenSource>(new DownloadTaskEqualityComparer());
        }

        protected void OnDownloadStateChanged(DownloadStateChangedArgs args)
        {
            // Completed, Failed and NotFound are treated as final: the task leaves the running set
            // and its final state is persisted. Suspended is only persisted. Every state,
            // including all others, is forwarded to subscribers.
            if (!(args.State != DownloadState.Completed && args.State != DownloadState.Failed) || args.State == DownloadState.NotFound)
            {
                Log.Info("{0} is {1}", args.Task, args.State.ToString());
                CancellationTokenSource _;
                _runnigDownloads.TryRemove(args.Task, out _);
                _downloadsList.Put(args.Task.Id, args.Task, args.State);
            }
            else if(args.State == DownloadState.Suspended)
            {
                _downloadsList.Put(args.Task.Id, args.Task, DownloadState.Suspended);
            }
            DownloadStateChanged(args);
        }

        /// <summary>
        /// Because this is async void, it returns to the caller as soon as the download is started.
        /// Failures are only seen in the catch below, never by the caller.
        /// </summary>
        public async void StartDownload(IDownloadTask downloadTask)
        {
            if (downloadTask == null)
            {
                Log.Warn("Fail to start download: download task is null");
                return;
            }
            Log.Info("StartDownload {0}", downloadTask);
            var cancellationSource = new CancellationTokenSource();
            // The record is written as Downloading before the running check, so a second start of
            // an already-running task rewrites the record and then does nothing else. Its new
            // cancellation source is simply dropped.
            _downloadsList.Put(downloadTask.Id, downloadTask, DownloadState.Downloading);
            if (_runnigDownloads.TryAdd(downloadTask, cancellationSource))
            {
                try
                {
                    await _downloader.Download(downloadTask, cancellationSource.Token).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    CancellationTokenSource token;
                    // The entry may already have been removed by a Failed event or by
                    // StopDownload, so the token is cancelled only if this call still owns it.
                    if (_runnigDownloads.TryRemove(downloadTask, out token))
                        token.Cancel();

                    _downloadsList.Put(downloadTask.Id, downloadTask, DownloadState.Failed);
                    Log.Warn("Fail for start download {0}, {1}", downloadTask, e.Message);
                }
            }
        }

        public void StopDownload(IDownloadTask downloadTask)
        {
            Log.Info("StopDownload {0}", downloadTask);
            CancellationTokenSource cancellationTokenSource;
            if (_runnigDownloads.TryRemove(downloadTask, out cancellationTokenSource))
            {
                cancellationTokenSource.Cancel();
            }
        }

        public bool IsRunning(IDownloadTask downloadTask)
        {
            return _runnigDownloads.ContainsKey(downloadTask);
        }

        public DownloadState GetDownloadState(IDownloadTask download)
        {
            // Tasks in the running set count as Downloading. Otherwise the persisted record is
            // used, but only when its rebuilt task equals the one asked about.
            if (_runnigDownloads.ContainsKey(download))
                return DownloadState.Downloading;
            IDownloadTask downloadTask;
            DownloadState state;
            if (_downloadsList.Get(download.Id, out downloadTask, out state) && downloadTask.Equals(download))
            {
                // A record left as Downloading with nothing running, such as one from an earlier
                // session, is reported as Suspended.
                if (state == DownloadState.Downloading && !_runnigDownloads.ContainsKey(download))
                    return DownloadState.Suspended;
                
                return state;
            }
            return DownloadState.Unknown;

        }

        /// <summary>
        /// Cancels the download if it is running, then deletes its persisted record, so later
        /// queries return Unknown for it.
        /// </summary>
        public void RemoveDownload(IDownloadTask task)
        {
            Log.Info("RemoveDownload {0}", task);
            if(_runnigDownloads.ContainsKey(task))
                StopDownload(task);
            _downloadsList.RemoveRecord(task.Id);
        }

        public void ResumeAll()
        {
            List<DownloadId> allTasksIds = _downloadsList.GetAll();
            foreach (var taskId in allTasksIds)
            {
                IDownloadTask downloadTask;
                DownloadState downloadState;

                // The success flag is ignored. An unreadable record yields a null task, and
                // StartDownload logs a warning and returns for null.
                _downloadsList.Get(taskId, out downloadTask, out downloadState);

                StartDownload(downloadTask);
            }
        }

        public void PauseAll()
        {
            List<DownloadId> allTasksIds = _downloadsList.GetAll();
            
            foreach (var taskId in allTasksIds)
            {
                IDownloadTask downloadTask;
                DownloadState downloadState;

                _downloadsList.Get(taskId, out downloadTask, out downloadState);

                StopDownload(downloadTask);
            }
        }

        public DownloadInfo GetDownloadInfo(IDownloadTask task)
        {
            return GetDownloadInfo(task.Id);
        }

        public DownloadInfo GetDownloadInfo(DownloadId downloadId)
        {
            IDownloadTask downloadTask;
            DownloadState downloadState;
            _downloadsList.Get(downloadId, out downloadTask, out downloadState);
            // Unlike GetDownloadState, a persisted Downloading record with nothing running is
            // reported here as Unknown, not Suspended.
            if (downloadState == DownloadState.Downloading
                && downloadTask != null
                && !_runnigDownloads.ContainsKey(downloadTask))
            {
                downloadState = DownloadState.Unknown;
            }

            return new DownloadInfo(downloadTask, downloadState);
        }

        /// <summary>
        /// Filters on the id's Type before loading any record, so only the matching downloads are
        /// read from the store.
        /// </summary>
        public List<DownloadInfo> GetDownloadsByType(string downloadType)
        {
            return _downloadsList
                .GetAll()
                .Where(id => id.Type == downloadType)
                .Select(GetDownloadInfo)
                .ToList();
        }

        #region Dispose

        /// <summary>
        /// The finalizer path only unhooks the downloader event and does not dispose the
        /// downloader.
        /// </summary>
        ~DownloadManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes the downloader asynchronously and marks this instance disposed. It does not
        /// unhook the downloader event.
        /// </summary>
        public async Task DisposeAsync()
        {
            if(_disposed)
                return;
            await _downloader.DisposeAsync().ConfigureAwait(false);
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            if (disposing)
            {
                _downloader.Dispose();
            }
            // Unhooking runs on both the explicit and the finalizer paths, so the downloader no
            // longer calls back into this instance.
            _downloader.DownloadStateChanged -= OnDownloadStateChanged;
            _disposed = true;
        }

        #endregion
    }
}

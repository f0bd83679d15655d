#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Util;
using MetroLog;
using Pulse.Graphics;
using Texture2D = Pulse.Graphics.Texture2D;
using System.Collections.Concurrent;
using Pulse.Renderers;
using Pulse.Scene;
using Solrivex.Common.Services;

#endregion

namespace Solrivex.Common.Downloading.Icons
{
    /// <summary>
    /// The IconProvider class is a class responsible for loading avatar textures. 
    /// If the texture is not loaded, IconProvider returns null and puts DownloadTask in the download queue.
    /// After the file is loaded, the DownloadHistory(IconDownloadCache) receives a DownloadCompleted event and stores information about this download in the cache.
    /// </summary>
    public abstract class IconProviderBase : IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("IconProviderBase");
        private readonly IDownloadResourceLoader _downloadResourceLoader;

        /// <param name="downloadManager"> The download manager</param>
        /// <param name="localFileSystem"> File system operations</param>
        protected IconProviderBase(IDownloadManager downloadManager, ILocalFileSystem localFileSystem,
            IDownloadResourceLoader downloadResourceLoader)
        {
            DownloadManager = downloadManager;
            FileSystem = localFileSystem;
            _downloadResourceLoader = downloadResourceLoader;
            DownloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        protected abstract IDownloadHistory DownloadHistory { get; }
        protected IDownloadManager DownloadManager { get; private set; }

        public ILocalFileSystem FileSystem { get; private set; }

        public virtual void Dispose()
        {
            DownloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }

        public Texture2D TryGetIcon(IDownloadTask download)
        {
            return TryGetExistingResource(download, _downloadResourceLoader.LoadTexture);
        }

        public Node TryGetIconNode(IDownloadTask download)
        {
            return TryGetExistingResource(download, _downloadResourceLoader.LoadTextureRenderer);
        }

        public Task<Texture2D> GetIcon(IDownloadTask download)
        {
            return StartDownloading(download, _downloadResourceLoader.LoadTexture);
        }

        public Task<Node> GetIconNode(IDownloadTask download)
        {
            return StartDownloading(download, _downloadResourceLoader.LoadTextureRenderer);
        }

        /// <summary>
        /// Keys are the tasks in flight started through the fire-and-forget StartDownloading.
        /// Duplicate detection relies on IDownloadTask equality.
        /// </summary>
        private readonly HashSet<IDownloadTask> _startedDownloads = new HashSet<IDownloadTask>();

        protected void StartDownloading(IDownloadTask download)
        {
            lock (_startedDownloads)
            {
                // this will filter out duplicate requests
                if (_startedDownloads.Contains(download))
                {
                    return;
                }

                _startedDownloads.Add(download);
            }

            // This is called outside the lock so the download manager is not invoked while the set
            // is held. State callbacks take the same lock.
            DownloadManager.StartDownload(download);
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs state)
        {
            lock (_startedDownloads)
            {
                // Events for tasks this provider did not start through the set are ignored. Tasks
                // started by the awaitable overload are handled by their own tracker.
                if (!_startedDownloads.Contains(state.Task))
                {
                    return;
                }
                
                // Only completed downloads are written to history. Failed ones are just dropped,
                // so a later request retries them.
                if (state.State == DownloadState.Completed)
                {
                    DownloadHistory.Put(state.Task.Id, state.Task);
                    DownloadManager.RemoveDownload(state.Task);
                    _startedDownloads.Remove(state.Task);
                }
                else if (state.State == DownloadState.Failed)
                {
                    DownloadManager.RemoveDownload(state.Task);
                    _startedDownloads.Remove(state.Task);
                }
            }
        }

       

        /// <summary>
        /// Serves from cache when the history record matches. Otherwise it downloads and loads once
        /// finished. A failed download resolves to default (null) rather than faulting, while a
        /// loader error faults the task.
        /// </summary>
        protected async Task<TResult> StartDownloading<TResult>(IDownloadTask download, Func<IDownloadTask, TResult> loader)
        {
            var existingResource = TryGetExistingResource(download, loader);
            if (existingResource != null)
            {
                return existingResource;
            }

            DownloadManager.StartDownload(download);
            var downloadProgress = new DownloadTracker(DownloadManager, download);
            var res = new TaskCompletionSource<TResult>();

            downloadProgress.Completed += () =>
            {
                // The history record must be written before loading, because the loader reads the
                // file this record vouches for.
                DownloadHistory.Put(download.Id, download);
                DownloadManager.RemoveDownload(download);
                try
                {
                    var resource = loader(download);
                    res.TrySetResult(resource);
                }
                catch (Exception e)
                {
                    res.TrySetException(e);
                }
            };
            downloadProgress.Failed += () =>
            {
                DownloadManager.RemoveDownload(download);
                res.TrySetResult(default(TResult));
            };
            downloadProgress.StartTracking();
            // ConfigureAwait(false) means the continuation may run off the game thread, and so may
            // callers' code after the await.
            return await res.Task.ConfigureAwait(false);
        }

        public bool IsIconReady(IDownloadTask download)
        {
            var tex = TryGetExistingResource(download, _downloadResourceLoader.LoadTexture);
            return tex != null;
        }

        protected bool IsResourceLoaded(IDownloadTask download)
        {
            if (DownloadHistory.ContainsRecord(download.Id))
            {
                if (DownloadHistory.TryGet(download.Id, out var existingTask))
                {
                    if (existingTask.Equals(download))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries to load image instantly from cache using loader
        /// </summary>
        /// <param name="download"> download task which destination and URI we will use for loading the image</param>
        /// <param name="loader"> function which will use for loading resource</param>
        /// <returns> the instance of the image or null reference</returns>
        protected TResult TryGetExistingResource<TResult>(IDownloadTask download, Func<IDownloadTask, TResult> loader)
        {
            // check, whether the avatar is already downloaded by the icon provider
            if (DownloadHistory.ContainsRecord(download.Id))
            {
                if (DownloadHistory.TryGet(download.Id, out var existingTask))
                {
                    if (existingTask.Equals(download))
                    {
                        try
                        {
                            var resource = loader(download);
                            return resource;
                        }
                        catch (Exception e)
                        {
                            Log.Error("LoadTexture Failed", e);
                        }
                    }
                }

                // Cleanup errors are swallowed so a cache miss still returns default rather than
                // throwing.
                try
                {
                    DownloadHistory.RemoveRecord(download.Id);
                    if (existingTask?.Id != null && existingTask.Destination != null)
                    {
                        RemoveDownload(existingTask);
                    }
                }
                catch (Exception)
                {
                    //ignore
                }
            }

            return default(TResult);
        }

        private void RemoveDownload(IDownloadTask existingTask)
        {
            var file = FileSystem.GetFile(existingTask.Destination);
            file.TryToDelete();
        }

        /// <summary>
        /// Tries to get the texture by avatar url from the file system.
        /// </summary>
        /// <param name="avatarUrl">Image url</param>
        /// <returns>A task of the texture, or a finished task of null when it is not ready</returns>
        public Task<Texture2D> FindIconByUrl(string avatarUrl)
        {
            var idToDownloadTask = GetReadyDownloadTasksByUrl();
            var download = idToDownloadTask.ContainsKey(avatarUrl) ? idToDownloadTask[avatarUrl] : null;
            return download != null && IsIconReady(download) ? GetIcon(download) : Task.FromResult<Texture2D>(null);
        }

        /// <summary>
        /// Return a list of DownloadTasks by Url from the download history. (Use TryGetExistingResource() to get the image instance from any download task)
        /// </summary>
        /// <returns>Returns a list of Download Tasks.</returns>
        public Dictionary<string, DownloadTask> GetReadyDownloadTasksByUrl()
        {
            // When several records share a URI, the last one listed wins.
            var idToDownloadTask = new Dictionary<string, DownloadTask>();
            foreach (DownloadTask avatarCacheRecord in DownloadHistory.ListRecords())
            {
                idToDownloadTask[avatarCacheRecord.Uri] = avatarCacheRecord;
            }
            
            return idToDownloadTask;
        }

        /// <summary>
        /// Starts a batch download of the queued items; completed downloads are recorded in the download history.
        /// </summary>
        /// <param name="queue">Download queue</param>
        /// <param name="watcher">Client watcher interface</param>
        /// <param name="simultaneousDownloads"></param>
        public IBatchDownloader StartBatchDownloader(IQueuedDownloads queue, IDownloadWatcher watcher, int simultaneousDownloads)
        {
            var historyKeeper = new HistoryKeeperDownloadWatcher(DownloadHistory);
            var compositeWatcher = new CompositeDownloadWatcher(historyKeeper, watcher);
            return new BatchDownloader(DownloadManager, queue, compositeWatcher, simultaneousDownloads);
        }

        /// <summary>
        /// Removes avatar with the same user ID from the download history.
        /// </summary>
        /// <param name="downloadTask">A new avatar which needs to be downloaded.</param>
        public void RemoveSimilarDownloads(DownloadTask downloadTask)
        {
            // Deletes both the recorded file and the new task's destination, so the upcoming
            // download starts from a fresh file.
            if (DownloadHistory.ContainsRecord(downloadTask.Id))
            {
                if (DownloadHistory.TryGet(downloadTask.Id, out var existingTask))
                {
                    DownloadHistory.RemoveRecord(downloadTask.Id);
                    RemoveFile(existingTask);
                    RemoveFile(downloadTask);
                }
            }
        }

        private void RemoveFile(IDownloadTask downloadTask)
        {
            var existingFile = FileSystem.GetFile(downloadTask.Destination);
            if (existingFile.Exists)
            {
                existingFile.Delete();
            }
        }
    }
}

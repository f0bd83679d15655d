/*
 * Runs one download task through the download manager and exposes its end as a Task that yields
 * the final DownloadState. Download subscribes to the manager's state events, starts the task and
 * returns a pending task. The handler resolves it on Completed, Failed or NotFound for that task,
 * then detaches, removes the download and clears the pending source.
 */
using System.Threading.Tasks;
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Patches
{
    public class ConfigDownloader
    {
        private readonly IDownloadManager _downloadManager;
        private readonly IDownloadTask _task;

        private TaskCompletionSource<DownloadState> _taskSource;

        public ConfigDownloader(IDownloadManager downloadManager, IDownloadTask task)
        {
            _downloadManager = downloadManager;
            _task = task;
        }

        public Task<DownloadState> Download()
        {
            // While a run is pending, repeated calls share its task instead of starting the
            // download again.
            if (_taskSource != null) 
                return _taskSource.Task;

            _taskSource = new TaskCompletionSource<DownloadState>();

            // Subscribing before StartDownload lets a state change raised during the start reach
            // the handler.
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
            _downloadManager.StartDownload(_task);

            return _taskSource.Task;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs obj)
        {
            if (_task.Equals(obj.Task) && (obj.State == DownloadState.Completed || obj.State == DownloadState.Failed || obj.State == DownloadState.NotFound))
            {
                _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
                _downloadManager.RemoveDownload(_task);
                if (_taskSource != null)
                {
                    _taskSource.TrySetResult(obj.State);
                    // Clearing the source lets a later Download call start a fresh run.
                    _taskSource = null;
                }
            }
        }
    }
}

/*
 * Download watcher that records each completed task in the download history under its Id. Failed
 * downloads are deliberately left out of the history.
 */
using Solrivex.Common.Util;
using Solrivex.Common.Settings;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    public class HistoryKeeperDownloadWatcher : IDownloadWatcher
    {
        private readonly IDownloadHistory _downloadHistory;

        public HistoryKeeperDownloadWatcher(IDownloadHistory downloadHistory)
        {
            _downloadHistory = downloadHistory;
        }

        public void OnDownloadComplete(IDownloadTask downloadTask)
        {
            _downloadHistory.Put(downloadTask.Id, downloadTask);
        }

        public void OnDownloadFailed(IDownloadTask downloadTask)
        {
        }
    }
}

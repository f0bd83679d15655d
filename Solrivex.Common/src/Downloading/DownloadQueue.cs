/*
 * Collects download tasks and then starts them as one batch. Start wraps every task added so far
 * in a DownloadDescription, loads them into a new QueuedDownloadWatcher and hands that watcher to
 * a BatchDownloader twice, together with the download manager and the concurrency limit. The task
 * list is not cleared by Start.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    public class DownloadQueue : IDownloadQueue
    {
        private readonly IDownloadManager _downloadManager;
        private List<IDownloadTask> _tasks = new List<IDownloadTask>();

        public DownloadQueue(IDownloadManager downloadManager)
        {
            _downloadManager = downloadManager;
        }

        public void AddToQueue(IDownloadTask task)
        {
            _tasks.Add(task);
        }

        public void Start(int simultaneousDownloads)
        {
            var progressTracker = new QueuedDownloadWatcher<DownloadDescription>();
            progressTracker.InitDownloads(_tasks.Select(t => new DownloadDescription(t)).ToList());
            
            var batchDownloader = new BatchDownloader(_downloadManager, progressTracker, progressTracker, simultaneousDownloads);

            batchDownloader.Start();
        }
    }
}

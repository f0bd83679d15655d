/*
 * Loads icons from downloads: asynchronously by URL or by task, or synchronously through
 * TryGetIcon and a readiness check. It also lists ready tasks by URL and removes similar
 * downloads.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Common.Downloading.Icons
{
    public interface IImageLoader
    {
        Task<Texture2D> FindIconByUrl(string avatarUrl);
        Texture2D TryGetIcon(IDownloadTask download);
        Task<Texture2D> GetIcon(IDownloadTask download);
        bool IsIconReady(IDownloadTask download);
        /// <summary>
        /// Joins a queue, a watcher and a concurrency count into a running batch downloader.
        /// </summary>
        IBatchDownloader StartBatchDownloader(IQueuedDownloads queue, IDownloadWatcher watcher, int simultaneousDownloads);
        Dictionary<string, DownloadTask> GetReadyDownloadTasksByUrl();
        void RemoveSimilarDownloads(DownloadTask downloadTask);
    }
}

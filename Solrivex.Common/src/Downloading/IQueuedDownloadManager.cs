/*
 * Adds a start overload that takes a DownloadPriority to the download manager.
 */
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Downloading
{
    public interface IQueuedDownloadManager : IDownloadManager
    {
        void StartDownload(IDownloadTask downloadTask, DownloadPriority priority);
    }
}

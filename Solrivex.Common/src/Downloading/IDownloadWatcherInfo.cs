/*
 * Answers, for each task, whether its download has started or finished.
 */
namespace Solrivex.Common.Downloading
{
    public interface IDownloadWatcherInfo
    {
        bool DownloadFinished(IDownloadTask downloadTask);
        bool DownloadStarted(IDownloadTask downloadTask);
    }
}

/*
 * Receives the task when its download completes or fails.
 */
namespace Solrivex.Common.Downloading
{
    public interface IDownloadWatcher
    {
        void OnDownloadComplete(IDownloadTask downloadTask);

        void OnDownloadFailed(IDownloadTask downloadTask);
    }
}

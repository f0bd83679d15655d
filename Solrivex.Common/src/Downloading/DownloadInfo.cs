/*
 * Pairs a download task with its state; both properties are set only by the constructor.
 */
namespace Solrivex.Common.Downloading
{
    public class DownloadInfo
    {
        public DownloadInfo(IDownloadTask task, DownloadState state)
        {
            Task = task;
            State = state;
        }

        public IDownloadTask Task { get; private set; }
        public DownloadState State { get; private set; }
    }
}

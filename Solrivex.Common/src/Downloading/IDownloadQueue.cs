/*
 * Queues tasks and starts them with a given number of simultaneous downloads.
 */
using Solrivex.Common;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadQueue
    {
        void AddToQueue(IDownloadTask task);
        void Start(int simultaneousDownloads);
    }
}

/*
 * Hands out the next download task from a queue.
 */
namespace Solrivex.Common.Downloading
{
    public interface IQueuedDownloads
    {
        IDownloadTask GetNextTask();
    }
}

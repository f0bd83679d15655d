/*
 * Two flags: start the next download automatically, and skip failures.
 */
namespace Solrivex.Common.Downloading
{
    public interface IQueuedDownloadStrategy
    {
        bool StartNextDownloadingAutomatically { get; }
        bool SkipFailure { get; }
    }
}

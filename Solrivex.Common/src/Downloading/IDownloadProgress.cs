/*
 * Tracks one download between StartTracking and StopTracking, with events for completion, pause,
 * failure and progress given as two int values.
 */
using System;

namespace Solrivex.Common.Downloading
{
    public interface IDownloadProgress
    {
        DownloadState GetDownloadState();

        event Action Completed;
        event Action<int, int> Progressed;
        event Action Paused;
        event Action Failed;

        void StartTracking();

        void StopTracking();
    }
}

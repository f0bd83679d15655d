/*
 * Carries one state change of a download task to event handlers, with byte counts and a failure
 * reason. Shorter constructors chain to the full one, defaulting the reason to NotFail and both
 * counts to 0.
 */
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    public class DownloadStateChangedArgs
    {
        public DownloadStateChangedArgs(IDownloadTask task, DownloadState state,
             int size, int loadedBytes, FailReason reason)
        {
            Task = task;
            State = state;
            Size = size;
            LoadedBytes = loadedBytes;
            Reason = reason;
        }

        public DownloadStateChangedArgs(IDownloadTask task, DownloadState state,
            int size, int loadedBytes) : this(task, state, size, loadedBytes, FailReason.NotFail)
        {

        }

        public DownloadStateChangedArgs(IDownloadTask task, DownloadState state)
            : this(task, state, 0, 0)
        {

        }

        /// <summary>
        /// Only the task is fixed after construction. State, counts and Reason stay writable by
        /// handlers.
        /// </summary>
        public IDownloadTask Task { get; private set; }
        public DownloadState State { get; set; }
        public int Size { get; set; }
        public int LoadedBytes { get; set; }
        public FailReason Reason;
    }
}

using System;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// Follows one task through the manager's DownloadStateChanged events. StartTracking also looks
    /// at the state the manager already holds, so a download that finished before tracking began is
    /// still reported. Completed or Failed is raised once, and tracking then stops by itself.
    /// </summary>
    public class DownloadTracker : IDownloadProgress
    {
        private readonly IDownloadManager _downloadManager;
        private readonly IDownloadTask _task;
        private readonly object _lock = new object();
        private bool _tracking;
        private bool _finished;

        public event Action Completed = () => { };
        /// <summary>
        /// Loaded bytes, then the whole size in bytes.
        /// </summary>
        public event Action<int, int> Progressed = (loaded, size) => { };
        public event Action Paused = () => { };
        public event Action Failed = () => { };

        public DownloadTracker(IDownloadManager downloadManager, IDownloadTask task)
        {
            _downloadManager = downloadManager;
            _task = task;
        }

        public DownloadState GetDownloadState()
        {
            return _downloadManager.GetDownloadState(_task);
        }

        public void StartTracking()
        {
            lock (_lock)
            {
                if (_tracking || _finished)
                    return;
                _tracking = true;
            }
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
            OnState(GetDownloadState(), 0, 0);
        }

        public void StopTracking()
        {
            lock (_lock)
            {
                if (!_tracking)
                    return;
                _tracking = false;
            }
            _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs args)
        {
            if (args.Task == null || !_task.Equals(args.Task))
                return;
            OnState(args.State, args.LoadedBytes, args.Size);
        }

        private void OnState(DownloadState state, int loadedBytes, int size)
        {
            switch (state)
            {
                case DownloadState.Completed:
                    if (Finish())
                        Completed();
                    break;
                case DownloadState.Failed:
                case DownloadState.NotFound:
                    if (Finish())
                        Failed();
                    break;
                case DownloadState.Downloading:
                    if (size > 0)
                        Progressed(loadedBytes, size);
                    break;
                case DownloadState.Suspended:
                    Paused();
                    break;
            }
        }

        /// <summary>
        /// True for the first final state only.
        /// </summary>
        private bool Finish()
        {
            lock (_lock)
            {
                if (_finished)
                    return false;
                _finished = true;
            }
            StopTracking();
            return true;
        }
    }
}

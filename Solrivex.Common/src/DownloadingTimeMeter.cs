/*
 * Measures how long each download task spends actually downloading, leaving out suspended periods,
 * and passes the total to a callback when the task completes. StartMetering creates a context per
 * task and starts timing it. The download manager's state-change event then starts, pauses,
 * finishes or drops that context. Contexts live in a dictionary keyed by
 * DownloadTaskEqualityComparer, and every access happens under a lock on that dictionary. Dispose
 * only unsubscribes from the event, so contexts still pending never report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Solrivex.Common.Downloading;

namespace Solrivex.Common
{
    public class DownloadingTimeMeter : IDownloadingTimeMeter
    {
        /// <summary>
        /// Adds up elapsed time over any number of start/stop pairs. _isStarted makes Start and
        /// Stop idempotent, so a repeated Downloading or Suspended event neither restarts the
        /// stopwatch nor counts an interval twice. Example: 3 s downloading, a suspend, then 2 s
        /// more before completion reports 5 s.
        /// </summary>
        private class MeteringContext
        {
            private readonly Action<TimeSpan> _finishAction;
            private TimeSpan _total;
            private Stopwatch _stopwatch;
            private bool _isStarted;

            public MeteringContext(Action<TimeSpan> finishAction)
            {
                _finishAction = finishAction;
                _total = TimeSpan.Zero;
            }

            public void Start()
            {
                if(_isStarted)
                    return;
                _isStarted = true;
                _stopwatch = Stopwatch.StartNew();
            }

            public void Stop()
            {
                if(!_isStarted)
                    return;
                _isStarted = false;
                _stopwatch.Stop();
                // Only the interval since the last Start is added, so earlier intervals are not
                // counted again.
                _total += _stopwatch.Elapsed;
            }

            public void Finish()
            {
                Stop();
                // Stop runs first so that a still-running interval is included. When called from
                // the Completed branch, the callback runs while the meter's lock is held.
                _finishAction(_total);
            }
        }

        private readonly IDownloadManager _downloader;
        private readonly Dictionary<IDownloadTask, MeteringContext> _tasks;

        public DownloadingTimeMeter(IDownloadManager downloader)
        {
            _downloader = downloader;
            // The subscription lasts until Dispose, which must be called to detach this meter from
            // the download manager.
            _downloader.DownloadStateChanged += OnDownloadStateChanged; 
            _tasks = new Dictionary<IDownloadTask, MeteringContext>(new DownloadTaskEqualityComparer());
        }

        public void StartMetering(IDownloadTask task, Action<TimeSpan> finishAction)
        {
            lock (_tasks)
            {
                var context = new MeteringContext(finishAction);
                context.Start();
                // Indexer assignment replaces any context for an equal task. A second
                // StartMetering therefore discards the earlier accumulated time without calling
                // its callback.
                _tasks[task] = context;
            }
        }

        public void Dispose()
        {
            _downloader.DownloadStateChanged -= OnDownloadStateChanged; 
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs arg)
        {
            lock (_tasks)
            {
                MeteringContext context;
                // Events for tasks that were never registered, or were already removed, are
                // ignored.
                if (_tasks.TryGetValue(arg.Task, out context))
                {
                    if (arg.State == DownloadState.Downloading)
                        context.Start();
                    else if (arg.State == DownloadState.Suspended)
                        context.Stop();
                    else if (arg.State == DownloadState.NotFound || arg.State == DownloadState.Failed)
                        _tasks.Remove(arg.Task);
                    else if (arg.State == DownloadState.Completed)
                    {
                        context.Finish();
                        _tasks.Remove(arg.Task);
                    }
                }
            }

        }
    }
}

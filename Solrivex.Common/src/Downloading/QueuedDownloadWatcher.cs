/*
 * Tracks one list of download descriptions at a time. GetNextTask hands out their tasks in list
 * order and stamps each with a start time. OnDownloadComplete and OnDownloadFailed mark a known
 * task finished and raise an event with its description and the time since it was handed out.
 * InitDownloads replaces the list and resets the index, the lookup and the finished set. One lock
 * guards the shared state, and the events are raised outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;

namespace Solrivex.Common.Downloading
{
    public class QueuedDownloadWatcher<T> : IQueuedDownloads, IDownloadWatcher, IDownloadWatcherInfo where T : DownloadDescription
    {
        private readonly object _syncLock = new object();

        /// <summary>
        /// Start times survive InitDownloads, so a task handed out under an earlier list keeps that
        /// time until it is handed out again. Keys compare through DownloadTaskEqualityComparer,
        /// like the other task collections here.
        /// </summary>
        private readonly Dictionary<IDownloadTask, long> _startTimestamps = new Dictionary<IDownloadTask, long>(new DownloadTaskEqualityComparer());

        private List<T> _downloads;
        private Dictionary<IDownloadTask, T> _taskModelDict;
        private HashSet<IDownloadTask> _finished;
        /// <summary>
        /// Starts at -1 so the first Interlocked.Increment in GetNextTask yields index 0.
        /// </summary>
        private int  _currentIndex = -1;

        public event Action<T, TimeSpan> DownloadCompleted = (a,b) => {};
        public event Action<T, TimeSpan> DownloadFailed = (a,b) => { };

        public void InitDownloads(List<T> downloads)
        {
            lock (_syncLock)
            {
                _currentIndex = -1;
                _downloads = downloads;
                _taskModelDict = new Dictionary<IDownloadTask, T>(new DownloadTaskEqualityComparer());
                // Only descriptions whose task has a uri, id and destination enter the lookup, so
                // only these raise events and count as started; GetNextTask still walks the full
                // list.
                var allowedItems = _downloads.Where(item => item.Task != null && item.Task.Uri != null && item.Task.Id != null && item.Task.Destination != null).ToList();
                foreach (var descr in allowedItems)
                {
                    // Descriptions with equal tasks overwrite each other, so the last one in the
                    // list is the one reported.
                    _taskModelDict[descr.Task] = descr;
                }

                _finished = new HashSet<IDownloadTask>(new DownloadTaskEqualityComparer());
            }
        }

        public void OnDownloadComplete(IDownloadTask downloadTask)
        {
            // Before InitDownloads there is no lookup, so the call is ignored.
            if (_taskModelDict == null)
                return;

            T item = null;
            lock (_syncLock)
            {
                if (_taskModelDict.ContainsKey(downloadTask))
                {
                    item = _taskModelDict[downloadTask];
                    // Adding an already finished task leaves the set unchanged, but the event
                    // below still fires on each call.
                    _finished.Add(item.Task);
                }
            }
            if (item != null)
            {
                // Timing and the event run outside the lock so handlers cannot hold up other
                // callers; GetDownloadTime takes the lock again itself.
                var time = GetDownloadTime(downloadTask);
                DownloadCompleted(item, time);
            }
        }

        private TimeSpan GetDownloadTime(IDownloadTask downloadTask)
        {
            lock (_syncLock)
            {
                // The difference between the stamp from GetNextTask and now is read as
                // milliseconds, and a task never handed out gives zero. Example: stamped at 1000
                // and read at 4500 gives 3.5 seconds.
                var timeSpan = _startTimestamps.ContainsKey(downloadTask) ? TimeSpan.FromMilliseconds(TrackEventUtil.GetTimeStamp() - _startTimestamps[downloadTask]) : TimeSpan.Zero;
                return timeSpan;
            }
        }

        public void OnDownloadFailed(IDownloadTask downloadTask)
        {
            if (_taskModelDict == null)
                return;

            T item = null;
            lock (_syncLock)
            {
                if (_taskModelDict.ContainsKey(downloadTask))
                {
                    item = _taskModelDict[downloadTask];
                    _finished.Add(item.Task);
                }
            }
            if (item != null)
            {
                var time = GetDownloadTime(downloadTask);
                DownloadFailed(item, time);
            }
        }

        public IDownloadTask GetNextTask()
        {
            if (_downloads == null)
                return null;
            // Interlocked gives each concurrent caller its own index without the lock. Past the
            // end of the list, and for a description without a task, the result is null; the index
            // keeps growing on every call.
            int idx = System.Threading.Interlocked.Increment(ref _currentIndex);
            var task = idx < _downloads.Count ? _downloads[idx].Task : null;
            if (task != null)
            {
                lock (_syncLock)
                {
                    _startTimestamps[task] = TrackEventUtil.GetTimeStamp();
                }
            }
            return task;
        }

        public bool DownloadFinished(IDownloadTask downloadTask)
        {
            lock (_syncLock)
            {
                if (_finished != null && downloadTask != null)
                {
                    return _finished.Contains(downloadTask);
                }
            }
            return false;
        }

        public bool DownloadStarted(IDownloadTask downloadTask)
        {
            lock (_syncLock)
            {
                if (_taskModelDict != null && downloadTask != null)
                {
                    // True for any accepted task of the current list, whether or not GetNextTask
                    // has handed it out yet.
                    return _taskModelDict.ContainsKey(downloadTask);
                }
            }
            return false;
        }
    }
}

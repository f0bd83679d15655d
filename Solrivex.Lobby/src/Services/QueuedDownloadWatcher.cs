/*
 * Hands out download tasks from a list in order and records how long each one took. InitDownloads
 * installs the list and builds an index of the tasks whose Uri, Id and Destination are set.
 * GetNextTask advances a shared counter and stamps a start time. The download callbacks mark a
 * task finished and raise DownloadCompleted or DownloadFailed with the elapsed time, and the
 * status queries read the same maps under _syncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Services
{
    public class QueuedDownloadWatcher<T> : IDownloadQueue, IDownloadWatcher, IDownloadWatcherInfo where T : DownloadDescription
    {
        private readonly object _syncLock = new object();
        /// <summary>
        /// Start time for each task, written by GetNextTask and read by GetDownloadTime.
        /// InitDownloads does not clear it.
        /// </summary>
        private readonly Dictionary<IDownloadTask, long> _startTimestamps = new Dictionary<IDownloadTask, long>(new DownloadTaskEqualityComparer()); 
        private List<T> _downloads;
        private Dictionary<IDownloadTask, T> _taskModelDict;
        /// <summary>
        /// Starts at -1 so that the first Interlocked.Increment in GetNextTask yields index 0.
        /// </summary>
        private int _currentIndex = -1;
        private HashSet<IDownloadTask> _finished;

        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public event Action<T, TimeSpan> DownloadCompleted = (c, e) => { };
        public event Action<T, TimeSpan> DownloadFailed = (c, e) => { };

        public void InitDownloads(List<T> downloads)
        {
            lock (_syncLock)
            {
                _currentIndex = -1;
                _downloads = downloads;
                // Only items whose task has a Uri, Id and Destination are indexed, and callbacks
                // for any other task are ignored. ToDictionary throws if two tasks are equal under
                // DownloadTaskEqualityComparer.
                _taskModelDict = _downloads
                    .Where(item => item.Task != null && item.Task.Uri != null && item.Task.Id != null && item.Task.Destination != null)
                    .ToDictionary(item => item.Task, item => item, new DownloadTaskEqualityComparer());
                _finished = new HashSet<IDownloadTask>(new DownloadTaskEqualityComparer());
            }
        }

        public void OnDownloadComplete(IDownloadTask downloadTask)
        {
            if(_taskModelDict == null)
            {
                return;
            }
            T downloadedItem = null;
            lock (_syncLock)
            {
                if (_taskModelDict.ContainsKey(downloadTask))
                {
                    downloadedItem = _taskModelDict[downloadTask];
                    _finished.Add(downloadedItem.Task);
                }
            }
            // The event is raised after the lock is released, so handlers run without holding
            // _syncLock.
            if (downloadedItem != null)
            {
                TimeSpan downloadTime = GetDownloadTime(downloadTask);
                DownloadCompleted(_taskModelDict[downloadTask], downloadTime);
            }
        }

        private TimeSpan GetDownloadTime(IDownloadTask downloadTask)
        {
            lock (_syncLock)
            {
                if(!_startTimestamps.ContainsKey(downloadTask))
                {
                    return TimeSpan.Zero;
                }
                // Elapsed milliseconds since GetNextTask stamped the task. For example, a start
                // stamp of 1000 and a current stamp of 4500 give 3.5 seconds. A task that was
                // never handed out reports zero.
                return TimeSpan.FromMilliseconds(TrackEventUtil.GetTimeStamp() - _startTimestamps[downloadTask]);
            }
        }

        public void OnDownloadFailed(IDownloadTask downloadTask)
        {
            if (_taskModelDict == null)
            {
                return;
            }
            T downloadedItem = null;
            lock (_syncLock)
            {
                if (_taskModelDict.ContainsKey(downloadTask))
                {
                    downloadedItem = _taskModelDict[downloadTask];
                    // Failures are also added to _finished, so DownloadFinished returns true
                    // whether the task succeeded or failed.
                    _finished.Add(downloadedItem.Task);
                }
            }
            if (downloadedItem != null)
            {
                TimeSpan downloadTime = GetDownloadTime(downloadTask);
                DownloadFailed(downloadedItem, downloadTime);
            }
        }

        public IDownloadTask GetNextTask()
        {
            if(_downloads == null)
            {
                return null;
            }
            // The interlocked increment gives concurrent callers distinct indices without taking
            // the lock. Once the index is past the end of the list, every call returns null.
            int index = System.Threading.Interlocked.Increment(ref _currentIndex);
            var downloadTask = index < _downloads.Count ? _downloads[index].Task : null;
            if(downloadTask != null)
            {
                lock (_syncLock)
                {
                    _startTimestamps[downloadTask] = TrackEventUtil.GetTimeStamp();
                }
            }
            return downloadTask;
        }

        public bool DownloadFinished(IDownloadTask downloadTask)
        {
            lock (_syncLock)
            {
                if(_finished != null && downloadTask != null)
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
                // True for any task indexed by InitDownloads, whether or not GetNextTask has
                // handed it out yet.
                if (_taskModelDict != null && downloadTask != null)
                {
                    return _taskModelDict.ContainsKey(downloadTask);
                }
            }
            return false;
        }
    }
}

/*
 * Keeps one DownloadAnalyticsForFile per active download, matched by task Id cast to string, and
 * routes chunk and completion notifications to it; each per-file object sends its own event. Each
 * notification locks the file list, so concurrent downloads update it one at a time. An entry
 * lives from DownloadStarted until FileFinished. The number of entries without EndTime is the
 * current parallel count, and its peak is kept along with session byte and chunk totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class DownloadAnalyticsManager
    {
        private List<DownloadAnalyticsForFile> _files;
        private int _chunksSessionCount;
        private int _bytesSessionCount;
        private int _maxParallelDownloadsCount;
        private int _durationInMilliSeconds;
        private int _averageSessionSpeed;
        private DateTime _startSessionTime;
        private DateTime _endSessionTime;
        private readonly IAnalyticsService _analytics;

        public int ParallelDownloadsCount
        {
            get
            {
                if (this._files != null)
                {
                    var unfinishedFiles = this._files.Where(x => x.EndTime == null).Count();
                    return unfinishedFiles;
                }
                return 0;
            }
        }

        public DownloadAnalyticsManager(IAnalyticsService analytics)
        {
            _startSessionTime = DateTime.Now;
            _files = new List<DownloadAnalyticsForFile>();
            _bytesSessionCount = 0;
            _chunksSessionCount = 0;
            _maxParallelDownloadsCount = 0;
            _analytics = analytics;
        }

        public void DownloadStarted(IDownloadTask task, int contentLength, long offset, IDownloadingParams downloadingParams)
        {
            lock (_files)
            {
                // A second start for an id already listed is ignored, so its bytes are not added
                // twice.
                var file = _files.Where(x => x.Id == (string)task.Id).FirstOrDefault();
                if (file == null)
                {
                    _files.Add(new DownloadAnalyticsForFile(task, contentLength, offset,  downloadingParams, _analytics));
                    _bytesSessionCount = _bytesSessionCount + contentLength;
                    // The count now includes the new file, so a third concurrent start lifts the
                    // peak from 2 to 3.
                    if (ParallelDownloadsCount > _maxParallelDownloadsCount)
                    {
                        _maxParallelDownloadsCount = ParallelDownloadsCount;
                    }
                }
            }
        }

        public void ChunckFinished(IDownloadTask task)
        {
            lock (_files)
            {
                var file = _files.Where(x => x.Id == (string)task.Id).FirstOrDefault();
                file?.ChunkFinished();
            }
        }

        public void NextChunckStarted(IDownloadTask task)
        {
            lock (_files)
            {
                var file = _files.Where(x => x.Id == (string)task.Id).FirstOrDefault();
                // The file gets the count at this moment for its average; the session chunk total
                // rises even when no file matches the task.
                file?.NextChunk(ParallelDownloadsCount);
                _chunksSessionCount++;
            }
        }

        public void FileFinished(IDownloadTask task, bool succesfully, string errorInfo = null)
        {
            lock (_files)
            {
                var file = _files.Where(x => x.Id == (string)task.Id).FirstOrDefault();
                if (file != null)
                {
                    // FinishedDownloading sets EndTime before the count below, so the finishing
                    // file is left out and a count of 0 means it was the last one running.
                    file?.ChunkFinished();
                    file?.FinishedDownloading(succesfully, errorInfo);

                    if (ParallelDownloadsCount == 0)
                    {
                        AllFilesFinished();
                    }
                    _files.Remove(file);
                }
            }
        }

        protected void AllFilesFinished()
        {
            _endSessionTime = DateTime.Now;
            _durationInMilliSeconds = (int)(_endSessionTime - _startSessionTime).TotalMilliseconds;
            // Time runs from construction, not from the first download. For example, 4,000,000
            // bytes in 2000 ms give 2,000,000 bytes per second; the long cast keeps bytes times
            // 1000 from overflowing int.
            _averageSessionSpeed = _durationInMilliSeconds > 0
                ? (int)((long)_bytesSessionCount*1000/_durationInMilliSeconds)
                : 0;
        }

        public void CanNotStartDownload(IDownloadTask task, string message, string parameter1 = "", string parameter2 = "")
        {
            // Sends its event at once, with the task URI as event name, and does not touch the
            // file list.
            _analytics.TrackEvent(new FluentClientEvent("download_diag", task.Uri)
                .WithEventValue(message)
                .WithAdditionalParams(parameter1)
                .WithTransactionId(parameter2)
            );
        }
    }
}

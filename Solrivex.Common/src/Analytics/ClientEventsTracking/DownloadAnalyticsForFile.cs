/*
 * Gathers timing and chunk statistics for one file download and sends them as a single
 * "download_diag" event when it ends. The constructor counts the first chunk and starts both
 * clocks. NextChunk restarts the chunk clock, and ChunkFinished adds the elapsed time to a running
 * total. FinishedDownloading sets EndTime, which the manager uses to tell finished files from
 * running ones, and then sends the event.
 */
using System;
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class DownloadAnalyticsForFile
    {
        private int _chunksCount = 0;
        private int _chunkSize = 0;
        private int _bytesCount = 0;
        private int _parallelDownloadsCount = 0;
        private double _durationInMilliSeconds = 0;
        private DateTime _startTime;
        private string _url;
        private bool _downloadedSuccessfully;
        private double _averageParallelDownloads;
        private DateTime _lastChunkStarted;
        private double _chunkDownloadingTime;
        private long _offset;

        private readonly IAnalyticsService _analytics;
        public string Id { get; set; }

        public DateTime? EndTime { get; private set; }

        public DownloadAnalyticsForFile(IDownloadTask task, int contentLength, long offset, IDownloadingParams downloadingParams, IAnalyticsService analytics)
        {
            Id = (string)task.Id;
            _url = task.Uri;
            _startTime = DateTime.Now;
            _bytesCount = contentLength;
            _chunkSize = downloadingParams.ChunkSize;
            // The first chunk is counted here, so NextChunk is only for chunks after it.
            _chunksCount = 1;
            _parallelDownloadsCount = 1;
            _analytics = analytics;
            _chunkDownloadingTime = 0;
            _lastChunkStarted = DateTime.Now;
            _offset = offset;
        }

        public void NextChunk(int currentParallelDownloads)
        {
            _chunksCount++;
            // Adds up the number of parallel downloads seen at each chunk start; dividing by the
            // chunk count at the end turns this sum into an average.
            _parallelDownloadsCount += currentParallelDownloads;
            _lastChunkStarted = DateTime.Now;
        }

        public void ChunkFinished()
        {
            // Time is measured from the latest NextChunk, or from construction for the first
            // chunk.
            _chunkDownloadingTime += (DateTime.Now - _lastChunkStarted).TotalMilliseconds;
        }

        public void FinishedDownloading(bool succesfully, string errorInfo)
        {
            _downloadedSuccessfully = succesfully;
            EndTime = DateTime.Now;
            _averageParallelDownloads = _parallelDownloadsCount/_chunksCount;
            var result = this._downloadedSuccessfully ? "completed" : "failed";
            _durationInMilliSeconds = (DateTime.Now - _startTime).TotalMilliseconds;
            // The event reuses generic model fields in order: the URL as event name, then byte
            // count, chunk count, total duration, average parallelism and starting offset. The
            // last field holds the summed chunk time on success or the error text on failure.
            _analytics.TrackEvent(new FluentClientEvent("download_diag", _url)
                .WithEventValue(result)
                .WithAdditionalParams(_bytesCount.ToString())
                .WithTransactionId(_chunksCount.ToString())
                .WithFeatureId(_durationInMilliSeconds.ToString())
                .WithSubfeature(_averageParallelDownloads.ToString())
                .WithInitiatorId(_offset.ToString())
                .WithInitiator(succesfully ? _chunkDownloadingTime.ToString() : errorInfo)
            );
    }
}
}

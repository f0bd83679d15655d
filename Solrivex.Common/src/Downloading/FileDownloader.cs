/*
 * Downloads a remote file into a local file in ranged chunks, resuming from whatever bytes the
 * file already holds, and reports every outcome through DownloadStateChanged instead of throwing.
 * Download starts Run on the thread pool and records its task in a shared list guarded by one
 * lock, so DisposeAsync can cancel all runs and wait for them. Each run links the caller's token
 * with a token owned by the downloader, and any exception seen while either is cancelled becomes
 * Suspended. One HttpClient is created on first use and shared by every run until Dispose releases
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Http;
using MetroLog;

namespace Solrivex.Common.Downloading
{
    /// <summary>
    /// Fetches a task's Uri into its Destination with ranged requests of ChunkSize bytes each,
    /// continuing after the bytes an earlier, stopped attempt left in the file. Every outcome is
    /// reported through DownloadStateChanged rather than thrown: Downloading after each chunk, then
    /// Completed, Suspended when cancelled, NotFound for HTTP 404, or Failed.
    /// </summary>
    public class FileDownloader : IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FileDownloader");

        /// <summary>
        /// Wraps the analytics service given to the constructor; started, chunk and finish events
        /// for every run go through it.
        /// </summary>
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly ILocalFileSystem _fileSystem;
        private readonly IDownloadingParams _downloadingParams;
        private readonly DownloadAnalyticsManager _analytics;
        /// <summary>
        /// Linked into every run's token, so cancelling it stops all downloads at once without
        /// touching the callers' tokens.
        /// </summary>
        private readonly CancellationTokenSource _disposeSource = new CancellationTokenSource();
        /// <summary>
        /// Guards _running, _client and _disposed, which Download, Client, DisposeAsync and Dispose
        /// reach from different threads.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Tasks of runs that have not ended yet; DisposeAsync waits on a snapshot of this list.
        /// </summary>
        private readonly List<Task> _running = new List<Task>();
        private HttpClient _client;
        private bool _disposed;

        /// <summary>
        /// Raised on a worker thread.
        /// </summary>
        public event Action<DownloadStateChangedArgs> DownloadStateChanged = a => { };

        public FileDownloader(IHttpClientFactory httpClientFactory, ILocalFileSystem fileSystem,
            IDownloadingParams downloadingParams, IAnalyticsService analytics)
        {
            _httpClientFactory = httpClientFactory;
            _fileSystem = fileSystem;
            _downloadingParams = downloadingParams;
            _analytics = new DownloadAnalyticsManager(analytics);
        }

        /// <summary>
        /// The work runs on the thread pool, so no state is reported before this returns. The task
        /// ends when the download has reached its final state.
        /// </summary>
        public Task Download(IDownloadTask task, CancellationToken cancellationToken)
        {
            Task run;
            // The disposed check and the Add happen under one lock, so a run that is accepted here
            // is either seen by DisposeAsync's snapshot or Dispose has already rejected it.
            lock (_lock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(nameof(FileDownloader));
                run = Task.Run(() => Run(task, cancellationToken));
                _running.Add(run);
            }
            // Removes the finished run from the list on the default scheduler, whatever state the
            // run ended in.
            run.ContinueWith(t =>
            {
                lock (_lock)
                    _running.Remove(t);
            }, TaskScheduler.Default);
            return run;
        }

        private async Task Run(IDownloadTask task, CancellationToken cancellationToken)
        {
            // Kept outside the try so the Suspended and Failed reports can include the sizes
            // reached so far.
            long size = 0;
            long loaded = 0;
            var started = false;
            var notFound = false;
            using (var linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _disposeSource.Token))
            {
                var token = linked.Token;
                try
                {
                    var file = _fileSystem.GetFile(task.Destination);
                    using (var stream = file.Open(OpenFileMode.OpenOrCreate, FileAccessMode.Write))
                    {
                        // A file left by an earlier, stopped run is resumed from its length; a new
                        // file starts at 0.
                        loaded = stream.Length;
                        while (true)
                        {
                            token.ThrowIfCancellationRequested();
                            var request = new HttpRequestMessage(HttpMethod.Get, task.Uri);
                            // The range is inclusive on both ends: with loaded 3,000,000 and a
                            // ChunkSize of 1,048,576 the request asks for bytes 3,000,000 to
                            // 4,048,575.
                            request.Headers.Range = new RangeHeaderValue(loaded, loaded + _downloadingParams.ChunkSize - 1);
                            using (request)
                            using (var response = await Client().SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
                            {
                                if (response.StatusCode == HttpStatusCode.NotFound)
                                {
                                    notFound = true;
                                    break;
                                }
                                if (response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable && loaded > 0)
                                {
                                    // The file on disk already reaches the end: it is whole if its
                                    // length is the remote length, otherwise it is fetched again.
                                    var total = response.Content.Headers.ContentRange?.Length;
                                    // The remote length comes from the Content-Range header; if it
                                    // is missing, total is null and never equals loaded, so the
                                    // file is truncated and fetched from the start.
                                    if (total == loaded)
                                    {
                                        size = loaded;
                                        break;
                                    }
                                    loaded = 0;
                                    stream.SetLength(0);
                                    continue;
                                }
                                response.EnsureSuccessStatusCode();

                                // A server that ignores the range sends the whole file in one go.
                                var partial = response.StatusCode == HttpStatusCode.PartialContent;
                                if (!partial)
                                {
                                    loaded = 0;
                                    stream.SetLength(0);
                                }
                                // For a 206 this is the total length after the slash in
                                // Content-Range, e.g. 2,500,000 from "bytes 0-1048575/2500000";
                                // when that length is unknown, size is 0 and the short-chunk rule
                                // below decides the end.
                                size = (partial ? response.Content.Headers.ContentRange?.Length : response.Content.Headers.ContentLength) ?? 0;

                                // DownloadStarted is sent once per run, on the first successful
                                // response; later chunks only send NextChunckStarted.
                                if (!started)
                                {
                                    _analytics.DownloadStarted(task, ToInt(size), loaded, _downloadingParams);
                                    started = true;
                                }
                                else
                                {
                                    _analytics.NextChunckStarted(task);
                                }

                                // The stream is opened at position 0, so without this seek a
                                // resumed file would be overwritten from its start.
                                stream.Position = loaded;
                                var chunkStart = loaded;
                                using (var body = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                                {
                                    var buffer = new byte[_downloadingParams.BufferSize];
                                    int read;
                                    while ((read = await body.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                                    {
                                        await stream.WriteAsync(buffer, 0, read, token).ConfigureAwait(false);
                                        loaded += read;
                                    }
                                }
                                _analytics.ChunckFinished(task);

                                // Without a known length, a chunk shorter than asked is the last.
                                if (!partial || (size > 0 ? loaded >= size : loaded - chunkStart < _downloadingParams.ChunkSize))
                                    break;
                                // Progress is reported only when another chunk follows; the last
                                // chunk is reported as Completed instead.
                                Raise(new DownloadStateChangedArgs(task, DownloadState.Downloading, ToInt(size), ToInt(loaded)));
                            }
                        }
                        // The 404 outcome is handled after the stream is closed, and any bytes
                        // already in the file stay there.
                        stream.Flush();
                    }
                    if (notFound)
                    {
                        Log.Warn("{0} is not found", task);
                        // Finish sends FileFinished if a chunk had started, otherwise
                        // CanNotStartDownload.
                        Finish(task, started, false, "Not found");
                        Raise(new DownloadStateChangedArgs(task, DownloadState.NotFound));
                        return;
                    }
                    // When the first response was a 416 and the file was already whole, started is
                    // still false and Finish sends no analytics event.
                    Finish(task, started, true, null);
                    Raise(new DownloadStateChangedArgs(task, DownloadState.Completed, ToInt(size), ToInt(loaded)));
                }
                catch (Exception) when (token.IsCancellationRequested)
                {
                    // A stop keeps what was fetched; the next start goes on from there.
                    Log.Info("{0} is suspended at {1} of {2}", task, loaded, size);
                    Raise(new DownloadStateChangedArgs(task, DownloadState.Suspended, ToInt(size), ToInt(loaded)));
                }
                catch (Exception e)
                {
                    Log.Warn("{0} failed: {1}", task, e.Message);
                    Finish(task, started, false, e.Message);
                    // Only a full disk gets a specific reason; any other failure is reported with
                    // FailReason.NotFail.
                    var reason = IsOutOfStorage(e) ? FailReason.NotEnoughStorage : FailReason.NotFail;
                    Raise(new DownloadStateChangedArgs(task, DownloadState.Failed, ToInt(size), ToInt(loaded), reason));
                }
            }
        }

        private void Finish(IDownloadTask task, bool started, bool succesfully, string error)
        {
            if (started)
                _analytics.FileFinished(task, succesfully, error);
            else if (!succesfully)
                _analytics.CanNotStartDownload(task, error ?? string.Empty);
        }

        /// <summary>
        /// Handler exceptions are logged and swallowed; without this, a failing subscriber inside
        /// the chunk loop would end in the catch and turn a working download into Failed.
        /// </summary>
        private void Raise(DownloadStateChangedArgs args)
        {
            try
            {
                DownloadStateChanged(args);
            }
            catch (Exception e)
            {
                Log.Error("DownloadStateChanged handler failed", e);
            }
        }

        /// <summary>
        /// After Dispose this throws, and the exception ends the run through Run's catch blocks.
        /// </summary>
        private HttpClient Client()
        {
            lock (_lock)
            {
                if (_disposed)
                    throw new ObjectDisposedException(nameof(FileDownloader));
                return _client ?? (_client = _httpClientFactory.CreateHttpClient());
            }
        }

        /// <summary>
        /// ENOSPC (28) on Unix, ERROR_DISK_FULL (112) and ERROR_HANDLE_DISK_FULL (39) on Windows.
        /// </summary>
        private static bool IsOutOfStorage(Exception e)
        {
            var io = e as IOException;
            if (io == null)
                return false;
            // The low 16 bits of the HResult hold the system error code, e.g. 0x80070070 gives
            // 0x70, which is 112.
            var code = io.HResult & 0xFFFF;
            return code == 28 || code == 112 || code == 39;
        }

        private static int ToInt(long value)
        {
            // Larger values are clamped, e.g. 3,000,000,000 becomes 2,147,483,647.
            return value > int.MaxValue ? int.MaxValue : (int)value;
        }

        /// <summary>
        /// Stops every running download and waits for them to report their final state.
        /// </summary>
        public async Task DisposeAsync()
        {
            Task[] running;
            lock (_lock)
            {
                // The snapshot is taken before cancelling, so runs that end and remove themselves
                // during the wait are still awaited.
                running = _running.ToArray();
            }
            _disposeSource.Cancel();
            try
            {
                await Task.WhenAll(running).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Warn("Download ended with error on dispose: {0}", e.Message);
            }
            // Marks the downloader disposed and releases the shared client only after the runs
            // have ended, so no run is left using a disposed client.
            Dispose();
        }

        public void Dispose()
        {
            lock (_lock)
            {
                // Repeated calls, including the one from DisposeAsync, return here without
                // cancelling or disposing twice.
                if (_disposed)
                    return;
                _disposed = true;
            }
            _disposeSource.Cancel();
            _client?.Dispose();
        }
    }
}

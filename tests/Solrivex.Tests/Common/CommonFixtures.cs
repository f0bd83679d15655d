/*
 * Test doubles for the common services: a device file system rooted in a fresh temporary folder, a
 * download manager that only records starts and lets the test report how each one ends, an
 * analytics service that keeps the client events it gets, and an in-memory HTTP handler that
 * serves one byte array by ranges. Test classes build these doubles and hand them to the code
 * under test. They then read what the doubles recorded (Started, Events, RangeStarts) or drive
 * them (End, HoldFrom) to check how that code behaved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Http;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The device file system over a temporary folder, as the Android host gives it.
    /// </summary>
    class TempDeviceFileSystem : IDeviceFileSystem, IDisposable
    {
        /// <summary>
        /// A new GUID for each instance gives each test class its own folder, so tests running side
        /// by side do not share files.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "solrivex-common-" + Guid.NewGuid().ToString("N"));

        public TempDeviceFileSystem() { Directory.CreateDirectory(Root); }

        /// <summary>
        /// Paths are used as given, not joined to Root; only Local() ties the file system to Root,
        /// so the paths that arrive here are expected to be resolved against it already.
        /// </summary>
        public IFile GetFile(string path) => new TempFile(path);
        public IDirectory GetDirectory(string path) => new TempDirectory(path);

        public LocalFileSystem Local() => new LocalFileSystem(this, Root);

        /// <summary>
        /// The whole tree is deleted when the test ends; an IOException, such as one from a file
        /// still held open, is swallowed so that disposal does not fail the test.
        /// </summary>
        public void Dispose() { try { Directory.Delete(Root, true); } catch (IOException) { } }

        class TempDirectory : IDirectory
        {
            public TempDirectory(string path) { Path = path; }
            public string Path { get; }
            public bool Exists => Directory.Exists(Path);
            public void Create() => Directory.CreateDirectory(Path);
            public void Delete(bool recursive) => Directory.Delete(Path, recursive);
            public IFile GetFile(string path) => new TempFile(System.IO.Path.Combine(Path, path));
            public IDirectory GetDirectory(string path) => new TempDirectory(System.IO.Path.Combine(Path, path));
            /// <summary>
            /// A missing directory yields an empty list instead of throwing, and the list is built
            /// at once, so later changes to the folder do not alter it.
            /// </summary>
            public IEnumerable<IFile> GetFiles() => Exists ? Directory.EnumerateFiles(Path).Select(f => (IFile)new TempFile(f)).ToList() : new List<IFile>();
            public IEnumerable<IDirectory> GetDirectories() => Exists ? Directory.EnumerateDirectories(Path).Select(d => (IDirectory)new TempDirectory(d)).ToList() : new List<IDirectory>();
        }

        class TempFile : IFile
        {
            public TempFile(string path) { Path = path; }
            public string Path { get; }
            public string Name => System.IO.Path.GetFileName(Path);
            public bool Exists => File.Exists(Path);
            public long Size => new FileInfo(Path).Length;
            public DateTime CreationTime => File.GetCreationTime(Path);
            /// <summary>
            /// Without a share mode, FileShareMode.None is passed, which opens the file
            /// exclusively.
            /// </summary>
            public Stream Open(OpenFileMode mode, FileAccessMode access) => Open(mode, access, FileShareMode.None);
            public Stream Open(OpenFileMode mode, FileAccessMode access, FileShareMode shareMode)
            {
                // Open and Truncate need the file to exist already, so only the other modes create
                // the parent folder first; a write to a new file in folders that do not exist yet
                // thus succeeds.
                if (mode != OpenFileMode.Open && mode != OpenFileMode.Truncate)
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
                // The casts keep each enum's numeric value, so each mode maps to the System.IO
                // member that has the same number.
                return File.Open(Path, (FileMode)mode, (FileAccess)access, (FileShare)shareMode);
            }
            public void Delete() { if (Exists) File.Delete(Path); }
        }
    }

    /// <summary>
    /// The byte fetching under a download queue or downloader: writes down each start and hands it
    /// to Starting; the test reports how a download ends.
    /// </summary>
    class Fetcher : IDownloadManager
    {
        public readonly List<IDownloadTask> Started = new List<IDownloadTask>();
        public Action<IDownloadTask> Starting = task => { };
        /// <summary>
        /// Starting the event with an empty handler lets End raise it even when nobody has
        /// subscribed.
        /// </summary>
        public event Action<DownloadStateChangedArgs> DownloadStateChanged = a => { };
        /// <summary>
        /// End stands for a fetch finishing: it raises DownloadStateChanged as a real manager
        /// would, so the queue or downloader above reacts to the given state.
        /// </summary>
        public void End(IDownloadTask task, DownloadState state) => DownloadStateChanged(new DownloadStateChangedArgs(task, state));
        public void StartDownload(IDownloadTask task)
        {
            Started.Add(task);
            Starting(task);
        }
        public void StopDownload(IDownloadTask task) { }
        /// <summary>
        /// This reports no task as running and every state as Unknown, so the code above can only
        /// learn of an outcome from the events that End raises.
        /// </summary>
        public bool IsRunning(IDownloadTask task) => false;
        public DownloadState GetDownloadState(IDownloadTask task) => DownloadState.Unknown;
        public void RemoveDownload(IDownloadTask task) { }
        public void ResumeAll() { }
        public void PauseAll() { }
        public DownloadInfo GetDownloadInfo(IDownloadTask task) => null;
        public DownloadInfo GetDownloadInfo(DownloadId id) => null;
        public List<DownloadInfo> GetDownloadsByType(string type) => new List<DownloadInfo>();
    }

    /// <summary>
    /// Keeps the client events the code sends.
    /// </summary>
    class RecordingAnalytics : IAnalyticsService
    {
        public readonly List<BaseClientEvent> Events = new List<BaseClientEvent>();

        public List<ClientEventModel> Models(string eventType)
        {
            // TrackEvent and Models both lock Events, so a read does not race against events
            // tracked from another thread.
            lock (Events)
                return Events.Where(e => e.EventType == eventType).Select(e =>
                {
                    var model = new ClientEventModel();
                    // Each event fills a fresh model through FillEventModel, so tests compare
                    // EventValue and the other fields as they would be sent.
                    e.FillEventModel(ref model);
                    return model;
                }).ToList();
        }

        public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false)
        {
            lock (Events) Events.Add(clientEvent);
        }

        public void TrackScreen(string screen) { }
        public void TrackEvent(string category, string name) { }
        public void TrackEvent(string category, string name, string label) { }
        public void TrackEvent(string category, string name, string label, int value) { }
        public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "") { }
        public void TrackEvent(AppsFlyerEvent evnt) { }
        public void LogError(string message) { }
        public void LogException(Exception ex) { }
    }

    /// <summary>
    /// An HTTP server for one file: it answers ranged GETs of Path with 206 and anything else with
    /// 404. While HoldFrom is set, a request for bytes from that offset on waits until it is
    /// cancelled.
    /// </summary>
    class RangeServer : HttpMessageHandler, IHttpClientFactory
    {
        public const string Path = "/files/pack.zip";
        public readonly byte[] Content;
        public readonly List<long> RangeStarts = new List<long>();
        public long? HoldFrom;

        public RangeServer(byte[] content) { Content = content; }

        /// <summary>
        /// Passing false for disposeHandler keeps this handler usable after a client built on it is
        /// disposed, so one server serves every client the code creates.
        /// </summary>
        public HttpClient CreateHttpClient() => new HttpClient(this, false);

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (request.RequestUri.AbsolutePath != Path)
                return new HttpResponseMessage(HttpStatusCode.NotFound);
            // Single throws unless the request carries exactly one range.
            var range = request.Headers.Range.Ranges.Single();
            // A range without a start is served from byte 0.
            var from = range.From ?? 0;
            lock (RangeStarts) RangeStarts.Add(from);
            // Task.Delay with an infinite timeout ends only when the token is cancelled, and it
            // then throws TaskCanceledException, so the request hangs until the client gives it
            // up.
            if (HoldFrom.HasValue && from >= HoldFrom.Value)
                await Task.Delay(Timeout.Infinite, cancellationToken);
            // The end is clamped to the last byte: for 10 bytes and a range of 8-11, to is 9, so
            // two bytes go out with a Content-Range of bytes 8-9/10.
            var to = Math.Min(range.To ?? Content.Length - 1, Content.Length - 1);
            var body = new ByteArrayContent(Content, (int)from, (int)(to - from + 1));
            body.Headers.ContentRange = new ContentRangeHeaderValue(from, to, Content.Length);
            return new HttpResponseMessage(HttpStatusCode.PartialContent) { Content = body };
        }
    }
}

/*
 * Manages content bundles that are downloaded at run time. It reads the bundle list from a
 * "downloadable_assets" asset chosen by coordinate-system height and makes one download task per
 * resource, stored under $CACHE/Remote. On Initialize, a resource whose file is already downloaded
 * and passes the zip check is applied as a content override. Any other resource is downloaded,
 * again if needed. Completion events from the download manager record history, validate the file
 * and apply it. When every resource of a bundle has been applied, BundleReady is raised.
 * _startedDownloads tracks resources in flight, _patchedResources tracks applied ones, and
 * _bundles is set by Initialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.FeatureSustem;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Storage;
using Pulse.Zip;
using Solrivex.Common.Resources;


namespace Solrivex.Common.DownloadableResources
{
    public class DownloadableResourceManager :
        IDownloadableResourceManager,
        IDisposable
    {
        /// <summary>
        /// Subfolder of $CACHE where downloaded resource files are stored, by resource path.
        /// </summary>
        protected internal const string DownloadFolder = "Remote";

        private const string EventType = "downloadable_resources";
        private const string EventNameZip = "check_zip_failed";
        private const string EventNameRedownload = "restart_download";
        private const string EventNameInitialize = "initialize";
        private const string EventNameWaitForBundle = "wait_for_bundle";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DownloadableResourceManager");

        private readonly Pulse.Game _game;
        private readonly IResourceManager _resourceManager;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IDownloadHistory _downloadHistory;
        private readonly ILocalFileSystem _fileSystem;
        private readonly IClientProperties _clientProperties;
        private readonly IZipChecker _zipChecker;
        private readonly IAnalyticsService _analytics;
        private readonly IDownloadManager _downloadManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IDownloadQueue _downloadQueue;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IFeatureResourceManager _featureResourceManager;

        /// <summary>
        /// Resources whose download is in flight. The list is locked on itself. Entries are removed
        /// on completion, failure or redownload, and WaitForBundle uses the list to know what is
        /// still pending.
        /// </summary>
        private readonly List<BundleResourceDownload> _startedDownloads = new List<BundleResourceDownload>();
        /// <summary>
        /// Resources already applied, or skipped because a feature patch covers them. The list is
        /// locked on itself, and IsBundleReady uses it to decide readiness.
        /// </summary>
        private readonly List<BundleResourceDownload> _patchedResources = new List<BundleResourceDownload>();
        /// <summary>
        /// Guards _bundles only.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Null until Initialize runs. Until then, IsBundleReady treats every bundle as ready.
        /// </summary>
        private List<DownloadableBundle> _bundles;

        /// <summary>
        /// Start point for measuring the first-session download delay.
        /// </summary>
        private DateTime _initTime;
        /// <summary>
        /// Set by Dispose and never cleared. It stops delayed starts and ends WaitForBundle loops.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Raised on a background thread. It can be raised again for a bundle whenever another of
        /// its resources is applied while all of its resources are applied.
        /// </summary>
        public event Action<string> BundleReady;

        public DownloadableResourceManager(
            Pulse.Game game,
            IResourceManager resourceManager,
            ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            IDownloadHistory downloadHistory,
            ILocalFileSystem fileSystem,
            IClientProperties clientProperties,
            IZipChecker zipChecker,
            IAnalyticsService analytics,
            IDownloadManager downloadManager,
            IAuthorizationHolder authorizationHolder,
            IDownloadQueue downloadQueue,
            IFeaturePatchManager featurePatchManager,
            IFeatureResourceManager featureResourceManager)
        {
            _game = game;
            _resourceManager = resourceManager;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _downloadHistory = downloadHistory;
            _fileSystem = fileSystem;
            _clientProperties = clientProperties;
            _zipChecker = zipChecker;
            _analytics = analytics;
            _downloadManager = downloadManager;
            _authorizationHolder = authorizationHolder;
            _downloadQueue = downloadQueue;
            _featurePatchManager = featurePatchManager;
            _featureResourceManager = featureResourceManager;

            // Subscribed here and removed in Dispose, so events from the shared download manager
            // reach this instance only while it is alive.
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;
        }

        /// <summary>
        /// A bundle counts as ready when each of its resource paths appears in _patchedResources
        /// under the same bundle name. An unknown name, a call before Initialize, or a bundle with
        /// no resources all return true. Locks are nested as _patchedResources, then _syncLock;
        /// other code must nest them in the same order.
        /// </summary>
        public bool IsBundleReady(string bundleName)
        {
            lock (_patchedResources)
            {
                lock (_syncLock)
                {
                    var bundle = _bundles?.FirstOrDefault(b => b.BundleName == bundleName);
                    if (bundle == null)
                        return true;

                    return
                        bundle.Resources.All(
                            r =>
                                _patchedResources.Any(
                                    res => res.BundleName == bundleName && res.Resource.Path == r.Path));
                }
            }
        }

        public List<DownloadableBundle> Bundles
        {
            get
            {
                lock (_syncLock)
                {
                    return _bundles;
                }
            }
        }

        public void Initialize()
        {
            // Recorded first, so the first-session delay is measured from the start of
            // initialization.
            _initTime = DateTime.Now;
            var bundles = LoadBundles();
            lock (_syncLock)
            {
                _bundles = bundles;
            }

            // With no bundles nothing is scheduled, and the download queue is never started.
            if (bundles.Count > 0)
            {
                using (new TimeMeter(LogInitialization))
                {
                    // Preferred bundles come first, so their downloads enter the queue first.
                    var resourceDownloads = InitDownloadTasks(SortByPreference(bundles));
                    foreach (var resourceDownload in resourceDownloads)
                    {
                        if (IsDownloaded(resourceDownload))
                        {
                            if (IsZipValid(resourceDownload))
                            {
                                // Applied on the thread pool without waiting for it, so Initialize
                                // does not block on opening zips.
                                Task.Run(async () =>
                                {
                                    await ApplyResourcePatch(resourceDownload).ConfigureAwait(false);
                                });
                            }
                            else
                            {
                                _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameZip).WithEventValue(resourceDownload.Resource.Uri));
                                _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameRedownload).WithEventValue(resourceDownload.Resource.Uri));
                                // A file that fails the zip check is deleted and downloaded again.
                                Redownload(resourceDownload, _downloadQueue);
                            }
                        }
                        else
                        {
                            StartOrScheduleDownload(resourceDownload, _downloadQueue);
                        }
                    }
                    // The queue is started only after every download has been added.
                    _downloadQueue.Start(1);
                }
            }
        }

        /// <summary>
        /// Comma-separated property. "a,,b" gives [a, b], and an empty or missing value gives an
        /// empty list.
        /// </summary>
        List<string> PreferredBundles
        {
            get
            {
                return
                    _clientProperties.Get("downloadableResources.preferredBundles", "")
                        .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .ToList();
            }
        }

        /// <summary>
        /// Preferred bundles come first in preference order, followed by the rest in their original
        /// order. For example, bundles [x, y, z] with preference [z, x] give [z, x, y]. When the
        /// property is empty, the feature manager's high-priority list is used instead.
        /// </summary>
        private List<DownloadableBundle> SortByPreference(List<DownloadableBundle> bundles)
        {
            var preferredBundles = PreferredBundles;
            if (!preferredBundles.Any())
            {
                preferredBundles = _featureResourceManager.HighPriorityBundles;
            }

            return bundles
                .Where(b => preferredBundles.Contains(b.BundleName))
                .OrderBy(b => preferredBundles.IndexOf(b.BundleName))
                .Concat(bundles.Where(b => !preferredBundles.Contains(b.BundleName)))
                .ToList();
        }

        /// <summary>
        /// Receives the elapsed time from TimeMeter and logs it and sends it to analytics.
        /// </summary>
        private void LogInitialization(TimeSpan t)
        {
            Log.Trace("Initialized downloadable resource in " + t.TotalMilliseconds + "ms");
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameInitialize).WithEventValue(t.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Returns at once if the bundle is not downloading; only an actual wait is measured and
        /// tracked. Otherwise it checks every 50 ms until the bundle is ready, its downloads have
        /// left the in-flight list, or the manager is disposed.
        /// </summary>
        public async Task WaitForBundle(string bundleName)
        {
            if (!IsBundleDownloading(bundleName))
                return;
            using (new TimeMeter(t => TrackWaitForBundle(bundleName, t)))
            {
                while (true)
                {
                    await Task.Delay(50).ConfigureAwait(false);
                    if (!IsBundleDownloading(bundleName))
                        break;
                }
            }
        }

        private bool IsBundleDownloading(string bundleName)
        {
            lock (_startedDownloads)
            {
                // No in-flight download for the bundle means no wait. This includes a bundle whose
                // downloads failed and whose resources are still not applied.
                if (_startedDownloads.All(b => b.BundleName != bundleName))
                    return false;
            }
            return !IsBundleReady(bundleName) && !_disposed;
        }

        private void TrackWaitForBundle(string bundleName, TimeSpan t)
        {
            _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameWaitForBundle)
                .WithEventValue(bundleName)
                .WithAdditionalParams(t.TotalMilliseconds.ToString()));
        }

        /// <summary>
        /// Deletes the file and forgets the in-flight entry before starting again, so the new
        /// download begins with no partial file.
        /// </summary>
        private void Redownload(BundleResourceDownload resourceDownload, IDownloadQueue downloadQueue)
        {
            RemoveDownload(resourceDownload);
            StartOrScheduleDownload(resourceDownload, downloadQueue);
        }

        private void RemoveDownload(BundleResourceDownload resourceDownload)
        {
            // TryToDelete lets a missing file pass silently.
            var outputFile = _fileSystem.GetFile(resourceDownload.Task.Destination);
            outputFile.TryToDelete();
            lock (_startedDownloads)
            {
                _startedDownloads.Remove(resourceDownload);
            }
        }

        private void StartOrScheduleDownload(BundleResourceDownload resourceDownload, IDownloadQueue downloadQueue)
        {
            // On a first login, if this runs within DelayOnFirstSession seconds of Initialize, the
            // start waits the full delay from now. For example, a delay of 30 reached 5 s after
            // Initialize starts the download about 35 s after it. The delayed start bypasses the
            // queue, and until it starts the resource is not in _startedDownloads. The default of
            // 0 never delays.
            if (_authorizationHolder.IsFirstLogin && (DateTime.Now - _initTime).TotalSeconds < DelayOnFirstSession)
            {
                Task.Delay(DelayOnFirstSession * 1000).ContinueWith(t =>
                {
                    if (!_disposed)
                        StartDownload(resourceDownload, null);
                });
            }
            else
            {
                StartDownload(resourceDownload, downloadQueue);
            }
        }

        private void StartDownload(BundleResourceDownload resourceDownload, IDownloadQueue downloadQueue)
        {
            // Added before the download starts, so OnDownloadStateChanged can match the task even
            // if it finishes at once.
            lock (_startedDownloads)
            {
                _startedDownloads.Add(resourceDownload);
            }
            if (downloadQueue == null)
            {
                _downloadManager.StartDownload(resourceDownload.Task);
            }
            else
            {
                downloadQueue.AddToQueue(resourceDownload.Task);
            }
        }

        int DelayOnFirstSession
        {
            get { return _clientProperties.Get("downloadableResources.delayOnFirstSession", 0); }
        }

        /// <summary>
        /// Opens the downloaded zip and hands it to the resource manager to override content at the
        /// resource path, unless the feature patch manager reports a patch for the bundle. The
        /// stream is not disposed here, since the zip storage built on it keeps reading it. Either
        /// way the resource is recorded as patched, and BundleReady is raised if that completes the
        /// bundle.
        /// </summary>
        private async Task ApplyResourcePatch(BundleResourceDownload resourceDownload)
        {
            var stream = _fileSystem.GetFile(resourceDownload.Task.Destination).Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.Read);
            var zipStorage = new ZipStorage(new ZipArchive(stream, true, false), "");
            var hasPatch = await _featurePatchManager.HasPatchForBundle(resourceDownload).ConfigureAwait(false);
            if (!hasPatch)
            {
                _resourceManager.OverrideContent(resourceDownload.Resource.Path, zipStorage);
            }

            lock (_patchedResources)
            {
                _patchedResources.Add(resourceDownload);
            }
            if (IsBundleReady(resourceDownload.BundleName))
                BundleReady?.Invoke(resourceDownload.BundleName);
        }

        private bool IsZipValid(BundleResourceDownload resourceDownload)
        {
            return _zipChecker.CheckZip(resourceDownload.Task.Destination);
        }

        /// <summary>
        /// A resource counts as downloaded only when the history holds a record equal to this task.
        /// Any other record is stale: it is removed, and the file is deleted when the old record
        /// had an id and a destination. Errors during that cleanup are ignored, and the result is
        /// false.
        /// </summary>
        private bool IsDownloaded(BundleResourceDownload resourceDownload)
        {
            var task = resourceDownload.Task;
            if (_downloadHistory.ContainsRecord(task.Id))
            {
                IDownloadTask historyTask;
                if (_downloadHistory.TryGet(task.Id, out historyTask))
                {
                    if (historyTask.Equals(task))
                    {
                        return true;
                    }
                }
                try
                {
                    _downloadHistory.RemoveRecord(task.Id);
                    if (historyTask?.Id != null && historyTask.Destination != null)
                        RemoveDownload(resourceDownload);
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        private List<BundleResourceDownload> InitDownloadTasks(List<DownloadableBundle> bundles)
        {
            // One download per resource, in bundle order, each keeping its bundle name for
            // readiness checks.
            return bundles.SelectMany(bundle => bundle.Resources.Select(res => new BundleResourceDownload(bundle.BundleName, res, CreateDownloadTask(bundle, res)))).ToList();
        }

        private IDownloadTask CreateDownloadTask(DownloadableBundle bundle, DownloadResource res)
        {
            // The id key is "bundle/path", but the destination uses the path alone. For example,
            // bundle "ui" with path "icons.zip" gets key "ui/icons.zip" and file
            // $CACHE/Remote/icons.zip.
            return new DownloadTask(
                new DownloadId("REMOTE_ASSETS", bundle.BundleName + "/" + res.Path),
                res.Uri,
                Path.Combine("$CACHE", DownloadFolder, res.Path));
        }

        private List<DownloadableBundle> LoadBundles()
        {
            List<DownloadableBundle> bundles = null;

            // The asset set is picked by the coordinate-system height written as a string.
            using (var storage = _game.Platform.FileSystem.CreateAssetStorage(_coordinateSystemInfoProvider.CoordinateSystemHeight.ToString()))
            using (var streamRes = storage.OpenStream("downloadable_assets"))
            {
                if (streamRes != null)
                {
                    using (StreamReader reader = new StreamReader(streamRes))
                    {
                        string json = reader.ReadToEnd();

                        bundles = JsonConvert.DeserializeObject<List<DownloadableBundle>>(json);
                    }
                }
            }

            // A missing asset stream or a JSON null both give an empty list, so callers never
            // receive null.
            return bundles ?? new List<DownloadableBundle>();
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs state)
        {
            BundleResourceDownload resDownload;
            lock (_startedDownloads)
            {
                resDownload = _startedDownloads.FirstOrDefault(res => res.Task.Equals(state.Task));
            }
            // Ignores tasks this manager did not start, or no longer tracks.
            if (resDownload == null)
                return;
            switch (state.State)
            {
                case DownloadState.Completed:
                    // History is written before the resource is applied, so the IsDownloaded check
                    // in TryApplyDownloadedResource finds a matching record.
                    _downloadHistory.Put(state.Task.Id, state.Task);
                    _downloadManager.RemoveDownload(state.Task);
                    lock (_startedDownloads)
                    {
                        _startedDownloads.Remove(resDownload);
                    }

                    TryApplyDownloadedResource(resDownload);
                    break;
                // A failed or missing download is dropped and not retried.
                case DownloadState.Failed:
                case DownloadState.NotFound:
                    _downloadManager.RemoveDownload(state.Task);
                    lock (_startedDownloads)
                    {
                        _startedDownloads.Remove(resDownload);
                    }
                    break;
            }
        }

        private void TryApplyDownloadedResource(BundleResourceDownload resourceDownload)
        {
            // Runs on the thread pool, so the download manager's event handler returns without
            // waiting for the zip check or the apply step.
            Task.Run(() =>
            {
                if (IsDownloaded(resourceDownload))
                {
                    if (IsZipValid(resourceDownload))
                    {
                        ApplyResourcePatch(resourceDownload);
                    }
                    else
                    {
                        // An invalid file is deleted and reported, but no new download is started
                        // here.
                        RemoveDownload(resourceDownload);
                        _analytics.TrackEvent(new FluentClientEvent(EventType, EventNameZip).WithEventValue(resourceDownload.Resource.Uri));
                    }
                }
            });
        }

        /// <summary>
        /// Stops the delayed starts and waiting loops that check _disposed, and stops handling
        /// download state changes.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
            _downloadManager.DownloadStateChanged -= OnDownloadStateChanged;
        }
    }
}

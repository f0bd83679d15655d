/*
 * Manages downloadable resource patches for features that name a patch client property. Initialize
 * creates a completion source for each such feature and starts PreparePatch for it. PreparePatch
 * downloads the JSON patch config, drops a stored patch whose name or timestamp changed, stores
 * the new config in a settings store and starts the file downloads. When OnDownloadComplete
 * reports one of its files, the manager records it in download history, checks the zip and
 * registers it with the resource manager as a content override. PatchDownloaded is raised once
 * every file of the feature's config has been applied. HasPatchForBundle waits on the feature's
 * completion source before reading the stored config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Patches;
using MetroLog;
using Newtonsoft.Json;
using Pulse.Storage;
using Pulse.Zip;
using Path = System.IO.Path;

namespace Solrivex.Features.FeaturePatches
{
    public class FeaturePatchManager : IFeaturePatchManager, IDownloadWatcher
    {
        /// <summary>
        /// Name of the settings store that holds one section per feature; each section keeps the
        /// serialized patch config under ConfigKey.
        /// </summary>
        private const string SettingsStoreName = "FeaturePatchInfo";
        private const string ConfigKey = "config";
        private readonly IFeatureFactory _featureFactory;
        private readonly IClientProperties _clientProperties;
        private readonly IDownloadManager _downloadManager;
        private readonly ILocalFileSystem _fileSystem;
        private readonly ILocalizationInfoProvider _localizationInfoProvider;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IDownloadHistory _downloadHistory;
        private readonly IZipChecker _zipChecker;
        private readonly IResourceManager _resourceManager;
        private readonly ISettingsManager _settingsManager;
        /// <summary>
        /// Features whose ResourcePatchClientProperty is non-empty. The list is fixed at
        /// construction, and every lookup in this class searches only these features.
        /// </summary>
        private readonly List<IFeature> _patchableFeatures;
        private ISettingsStore _featurePatchStore;

        /// <summary>
        /// Download descriptions that have been queued but not yet completed or failed. Watcher
        /// callbacks are matched against this list, and all access to it locks the list itself.
        /// </summary>
        private List<FeaturePatchDownloadDescription> _startedDownloads = new List<FeaturePatchDownloadDescription>();

        /// <summary>
        /// Descriptions whose zip has been handed to the resource manager. IsPatchReady compares
        /// these with the config's file list, and access is guarded by locking this list.
        /// </summary>
        private List<FeaturePatchDownloadDescription> _patchedResources = new List<FeaturePatchDownloadDescription>();
        /// <summary>
        /// Holds one completion source per patchable feature, created in Initialize and completed
        /// in PreparePatch's finally block. A feature with no entry makes HasPatchForBundle return
        /// false.
        /// </summary>
        private Dictionary<string, TaskCompletionSource<VoidType>> _patchInitTasks = new Dictionary<string, TaskCompletionSource<VoidType>>();
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FeaturePatchOperation");

        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check.
        /// </summary>
        public event Action<string> PatchDownloaded = featureName => { };

        public FeaturePatchManager(IFeatureFactory featureFactory, IClientProperties clientProperties,
            IDownloadManager downloadManager, ILocalFileSystem fileSystem, ILocalizationInfoProvider localizationInfoProvider,
            IDeviceInfoProvider deviceInfoProvider, ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            IConnectionTypeProvider connectionTypeProvider, IDownloadHistory downloadHistory,
            IZipChecker zipChecker, IResourceManager resourceManager, ISettingsManager settingsManager)
        {
            _featureFactory = featureFactory;
            _clientProperties = clientProperties;
            _downloadManager = downloadManager;
            _fileSystem = fileSystem;
            _localizationInfoProvider = localizationInfoProvider;
            _deviceInfoProvider = deviceInfoProvider;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _connectionTypeProvider = connectionTypeProvider;
            _downloadHistory = downloadHistory;
            _zipChecker = zipChecker;
            _resourceManager = resourceManager;
            _settingsManager = settingsManager;
            _patchableFeatures = _featureFactory.GetFeatures()
                .Where(f => !string.IsNullOrEmpty(f.ResourcePatchClientProperty)).ToList();
            
            _featurePatchStore = _settingsManager.GetSettingsStore(SettingsStoreName);
        }

        /// <summary>
        /// A patch counts as present whenever its section exists, even if the stored config cannot
        /// be parsed.
        /// </summary>
        public bool HasPatch(string featureName)
        {
            return _featurePatchStore.SectionExists(featureName);
        }

        /// <summary>
        /// Returns null when no section exists or when reading or deserializing throws. On a
        /// failure it also tries to delete the section, so a corrupt entry is dropped and later
        /// calls report no patch.
        /// </summary>
        public FeaturePatchConfig TryGetPatch(string featureName)
        {
            try
            {
                if (HasPatch(featureName))
                {
                    var section = _featurePatchStore.GetSection(featureName);
                    using (var editor = section.GetEditor())
                    {
                        return JsonConvert.DeserializeObject<FeaturePatchConfig>(editor.GetSafe(ConfigKey, ""));
                    }
                }
            }
            catch
            {
                // Errors while removing the section are swallowed so that the caller still gets
                // null.
                try
                {
                    _featurePatchStore.RemoveSection(featureName);
                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Overwrites the stored config for the feature. PreparePatch passes null when the config
        /// download fails; null is stored as the JSON literal null, so HasPatch then reports true
        /// while TryGetPatch returns null.
        /// </summary>
        public void PutPatch(string featureName, FeaturePatchConfig patchConfig)
        {
            var section = _featurePatchStore.GetOrAddSection(featureName);
            using (var editor = section.GetEditor())
            {
                editor.Set(ConfigKey, JsonConvert.SerializeObject(patchConfig));
            }
        }

        /// <summary>
        /// Drops the stored config and deletes the feature's folder under $FEATURE_PATCH. The
        /// folder is deleted even when no config section exists.
        /// </summary>
        public void RemovePatch(string featureName)
        {
            if (this.HasPatch(featureName))
            {
                _featurePatchStore.RemoveSection(featureName);
            }

            string patchClientString = "$FEATURE_PATCH/" + featureName;
            _fileSystem.GetDirectory(patchClientString).RmDirSafe();
        }

        /// <summary>
        /// The completion sources must exist before any PreparePatch runs, because PreparePatch
        /// completes them in its finally block and HasPatchForBundle looks them up.
        /// </summary>
        public void Initialize()
        {
            foreach (var feature in this._patchableFeatures)
            {
                _patchInitTasks[feature.Name] = new TaskCompletionSource<VoidType>();
            }

            // OrderBy on a bool puts false before true, so disabled features begin preparing
            // first. The combined task is not awaited, so Initialize returns while preparation is
            // still running.
            Task.WhenAll(_patchableFeatures
                .OrderBy(f => f.IsEnabled(_clientProperties))
                .Select(this.PreparePatch));
        }

        /// <summary>
        /// Returns true for features that are not patchable or that have no readable stored patch.
        /// Otherwise it returns true only when each config file matches an applied download of this
        /// feature after "Features/&lt;name&gt;" is stripped from the download's path. Example: for
        /// feature Map, "Features/Map/icons.zip" becomes "/icons.zip", which must equal a config
        /// entry "/icons.zip". A config with an empty file list counts as ready.
        /// </summary>
        public bool IsPatchReady(string featureName)
        {
            lock (_patchedResources)
            {
                IFeature featureData = this._patchableFeatures?.FirstOrDefault(f => f.Name == featureName);
                if (featureData == null)
                {
                    return true;
                }
                var patch = this.TryGetPatch(featureName);
                if (patch == null)
                {
                    return true;
                }
                return patch.files.All(configFiles =>
                    _patchedResources.Any(res => res.FeatureName == featureName && res.Path.Replace("Features/" + featureName, "")== configFiles.file));
            }
        }

        /// <summary>
        /// Checks whether the bundle's resource path, minus its first two segments, is listed in
        /// the feature's patch config. Example: "a/b/img/x.png" gives "img/x.png", which is matched
        /// against the entry "/img/x.png". Returns false for a bundle with no patchable feature,
        /// for a feature without a completion source, when no config is stored, or for a path with
        /// fewer than three segments.
        /// </summary>
        public async Task<bool> HasPatchForBundle(BundleResourceDownload resourceDownload)
        {
            var feature = this._patchableFeatures.FirstOrDefault(f => f.ResourceBundleName == resourceDownload.BundleName);
            if (feature == null)
            {
                return false;
            }
            
            if (!_patchInitTasks.TryGetValue(feature.Name, out var patchInitTask))
            {
                return false;
            }
                
            // Waits until PreparePatch has stored the config or logged a failure, so the config
            // read below reflects the current run.
            await patchInitTask.Task.ConfigureAwait(false);
            FeaturePatchConfig patchConfig = this.TryGetPatch(feature.Name);
            if (patchConfig == null)
            {
                return false;
            }
            
            string[] bundleFeatureNameParts = resourceDownload.Resource.Path.Split('/');
            if (bundleFeatureNameParts.Length < 3)
            {
                return false;
            }
            
            string featureResourcePath = string.Join("/", bundleFeatureNameParts.Skip(2));
            var patchFiles = patchConfig.files.Select(f => f.file).ToList();
                        
            return patchFiles.Contains("/" + featureResourcePath);
        }

        /// <summary>
        /// An empty client property removes any stored patch and its files. Otherwise the new
        /// config is fetched and compared with the stored one by name and timestamp. A mismatch or
        /// a failed fetch removes the old patch and its files first. The new config, which may be
        /// null, is then stored, and its downloads are started.
        /// </summary>
        private async Task PreparePatch(IFeature feature)
        {
            try
            {
                var patchConfigUrl = _clientProperties.Get<string>(feature.ResourcePatchClientProperty);
                if (!string.IsNullOrEmpty(patchConfigUrl))
                {
                    var currentPatchConfig = TryGetPatch(feature.Name);
                    var patchConfig = await MakePatchConfig(feature);
                    if (currentPatchConfig != null)
                    {
                        if (patchConfig == null ||
                            patchConfig.PatchName != currentPatchConfig.PatchName ||
                            patchConfig.Timestamp != currentPatchConfig.Timestamp)
                        {
                            RemovePatch(feature.Name);
                        }
                    }

                    PutPatch(feature.Name, patchConfig);
                    // The download is started without being awaited, so the completion source in
                    // finally is set once the config is stored, not when the files arrive.
                    Task.Factory.StartNew(() => { DownloadPatch(feature, patchConfig); });
                }
                else
                {
                    RemovePatch(feature.Name);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Feature patch preparation failed for {feature.Name}", ex);
            }
            finally
            {
                // Completed once the config is stored, or after a failure is logged, so awaiters in
                // HasPatchForBundle only proceed after that.
                if (_patchInitTasks.TryGetValue(feature.Name, out var initCompletionSource))
                {
                    initCompletionSource.TrySetResult(VoidType.Value);
                }
            }
        }

        /// <summary>
        /// Builds the base URL by removing the config file name from the client property, trimming
        /// trailing slashes and filling in the template placeholders. Example:
        /// ".../mapfix/v7/config.json" becomes ".../mapfix/v7", and each file entry such as
        /// "/icons.zip" is appended to it. A null config starts no downloads.
        /// </summary>
        private void DownloadPatch(IFeature feature, FeaturePatchConfig patchConfig)
        {
            OnStartDownload();
            if (patchConfig != null)
            {
                var url = _clientProperties.Get<string>(feature.ResourcePatchClientProperty);
                var baseUrl = this.SubstituteUrlTemplateResource(url.Replace(Path.GetFileName(url), "").TrimEnd('/', '\\'));
                var basePath = "$FEATURE_PATCH/" + feature.Name;

                // Descriptions are registered before the downloader starts, so completion
                // callbacks can find them in _startedDownloads.
                lock(_startedDownloads)
                    _startedDownloads.AddRange(this.InitDownloadTasks(patchConfig.files, feature.Name, baseUrl, basePath));
                // The queue builds its tasks from the same id prefix, URLs and destinations as
                // InitDownloadTasks, and OnDownloadComplete matches incoming tasks against those
                // descriptions with Equals.
                var downloader = new FeaturePatchQueuedDownloads(patchConfig.files, baseUrl, "$FEATURE_PATCH/" + feature.Name);
                var patchDownloader = new FeaturePatchDownloader(_downloadManager, downloader, this, _connectionTypeProvider);
                patchDownloader.Download();
            }
        }

        /// <summary>
        /// For each config file, builds a download task to basePath plus the file, and a
        /// description whose Path replaces the $FEATURE_PATCH root with Features. IsPatchReady and
        /// ApplyResourcePatch use that Path.
        /// </summary>
        private List<FeaturePatchDownloadDescription> InitDownloadTasks(List<FeaturePatchItemConfig> description, string featureName, string baseUrl, string basePath)
        {
            return description.Select(d =>
            {
                var downloadId = new DownloadId("FeaturePatch_", d.file);
                var url = baseUrl + d.file;
                var destination = basePath + d.file;
                var path = basePath.Replace("$FEATURE_PATCH", "Features") + d.file;
                var task = new DownloadTask(downloadId, url, destination);
                return new FeaturePatchDownloadDescription(task, featureName, path, url);
            }).ToList();
        }
        
        /// <summary>
        /// Runs on the thread pool. The file is applied only if download history holds a matching
        /// record; a file whose zip check fails is deleted and removed from the started list.
        /// </summary>
        private void TryApplyDownloadedResource(FeaturePatchDownloadDescription patchDescription)
        {
            Task.Run(() =>
            {
                if (IsDownloaded(patchDescription))
                {
                    if (IsZipValid(patchDescription))
                    {
                        ApplyResourcePatch(patchDescription);
                    }
                    else
                    {
                        RemoveDownload(patchDescription);
                    }
                }
            });
        }

        /// <summary>
        /// Opens the downloaded zip read-only and registers it with the resource manager as an
        /// override for the patch path. If the feature has a FeatureResourceFolder, that folder
        /// replaces the feature name in the path; for example, "Features/Map/icons.zip" with folder
        /// "MapRes" becomes "Features/MapRes/icons.zip". PatchDownloaded is raised whenever, after
        /// this file, every file of the patch has been applied.
        /// </summary>
        private void ApplyResourcePatch(FeaturePatchDownloadDescription patchDescription)
        {
            var stream = _fileSystem.GetFile(patchDescription.Task.Destination)
                .Open(OpenFileMode.Open, FileAccessMode.Read, FileShareMode.Read);
            // leaveOpen keeps the file stream alive for the ZipStorage that the resource
            // manager now holds.
            var zipArchive = new ZipStorage(new ZipArchive(stream, leaveOpen: true), "");
            
            var patchPath = patchDescription.Path;
            var feature = this._patchableFeatures.FirstOrDefault(f => f.Name == patchDescription.FeatureName);
            if (feature?.FeatureResourceFolder != null)
            {
                patchPath = patchPath.Replace(patchDescription.FeatureName, feature.FeatureResourceFolder);
            }
            
            _resourceManager.OverrideContent(patchPath, zipArchive);
            lock (_patchedResources)
            {
                _patchedResources.Add(patchDescription);
            }

            if (IsPatchReady(patchDescription.FeatureName))
            {
                this.PatchDownloaded(patchDescription.FeatureName);
            }
        }

        /// <summary>
        /// Deletes the downloaded file and removes its description from the started list.
        /// </summary>
        private void RemoveDownload(FeaturePatchDownloadDescription patchDescription)
        {
            var file = _fileSystem.GetFile(patchDescription.Task.Destination);
            file.TryToDelete();
            lock(_startedDownloads)
                _startedDownloads.Remove(patchDescription);
        }

        private bool IsZipValid(FeaturePatchDownloadDescription patch)
        {
            return _zipChecker.CheckZip(patch.Task.Destination);
        }

        /// <summary>
        /// Returns true only when download history holds a record for the task id that equals this
        /// task. A differing record is removed from history, and the local file is also deleted
        /// when that record has an id and a destination. Errors during that cleanup are ignored,
        /// and the file is treated as not downloaded.
        /// </summary>
        private bool IsDownloaded(FeaturePatchDownloadDescription patch)
        {
            if (_downloadHistory.ContainsRecord(patch.Task.Id))
            {
                if (_downloadHistory.TryGet(patch.Task.Id, out var downloadTask) && downloadTask.Equals(patch.Task))
                {
                    return true;
                }

                try
                {
                    _downloadHistory.RemoveRecord(patch.Task.Id);
                    if (downloadTask?.Id != null && downloadTask.Destination != null)
                    {
                        RemoveDownload(patch);
                    }
                }
                catch (Exception)
                {
                    //the download couldn't be removed, skip this download.
                }
            }

            return false;
        }

        /// <summary>
        /// Takes the patch name and timestamp from the third- and second-to-last URL segments,
        /// downloads the JSON config and loads it from its destination. Example:
        /// ".../mapfix/v7/config.json" gives name "mapfix" and timestamp "v7". Returns null for a
        /// URL with fewer than three segments or when the download does not complete.
        /// </summary>
        private async Task<FeaturePatchConfig> MakePatchConfig(IFeature feature)
        {
            var patchConfigUrl = _clientProperties.Get<string>(feature.ResourcePatchClientProperty);
            var pathUrlParts = patchConfigUrl.Split('/');
            if (pathUrlParts.Length < 3)
            {
                return null;
            }

            var patchTimestamp = pathUrlParts[pathUrlParts.Length - 2];
            var patchName = pathUrlParts[pathUrlParts.Length - 3];
            var dowloadTask = CreateDownloadTask(feature, patchTimestamp, patchName);
            
            var configDownloader = new ConfigDownloader(_downloadManager, dowloadTask);
            DownloadState configStatues = await configDownloader.Download();
            FeaturePatchConfig config = null;
            if (configStatues == DownloadState.Completed)
            {
                config = FeaturePatchConfig.FromFile(_fileSystem, dowloadTask.Destination);
                
                // Name and timestamp come from the URL, not from the file; PreparePatch compares
                // them to detect a new patch.
                config.PatchName = patchName;
                config.Timestamp = patchTimestamp;
            }
            else
            {
                Log.Warn($"Feature patch {patchName}_{patchTimestamp} is {configStatues}");
            }

            return config;
        }
        
        /// <summary>
        /// The download id includes the feature, the patch name and the timestamp, so a new
        /// timestamp yields a different id. The config is saved to
        /// $FEATURE_PATCH/&lt;feature&gt;/&lt;patchName&gt;.json.
        /// </summary>
        private IDownloadTask CreateDownloadTask(IFeature feature, string patchTimestamp, string patchName)
        {
            string templateUrl = _clientProperties.Get<string>(feature.ResourcePatchClientProperty);
            string url = SubstituteUrlTemplateResource(templateUrl);
            DownloadId downloadId = new DownloadId("FeaturePatch_" + feature.Name +"_" + patchName, patchTimestamp);
            var destination = Path.Combine("$FEATURE_PATCH", feature.Name, patchName + ".json");
        
            return new DownloadTask(downloadId, url, destination);
        }
        
        /// <summary>
        /// Replaces {locale}, {platform} and {res} with the current locale code, the resource
        /// platform and the coordinate system height. A URL without these placeholders is returned
        /// unchanged.
        /// </summary>
        public string SubstituteUrlTemplateResource(string url)
        {
            return url.Replace("{locale}", _localizationInfoProvider.CurrentLocale.Code)
                .Replace("{platform}", _deviceInfoProvider.ResPlatform)
                .Replace("{res}", _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString());
        }

        /// <summary>
        /// Ignores tasks this manager did not start. For its own tasks, it writes the history
        /// record that IsDownloaded checks before the apply step runs, then removes the task from
        /// the download manager and from the started list.
        /// </summary>
        public void OnDownloadComplete(IDownloadTask downloadTask)
        {
            FeaturePatchDownloadDescription download;
            lock(_startedDownloads)
                download = _startedDownloads.FirstOrDefault(res => res.Task.Equals(downloadTask));
            if (download == null)
            {
                return;
            }

            _downloadHistory.Put(downloadTask.Id, downloadTask);
            _downloadManager.RemoveDownload(downloadTask);
            lock(_startedDownloads)
                _startedDownloads.Remove(download);
            
            TryApplyDownloadedResource(download);
        }

        /// <summary>
        /// Removes the task from the download manager and from the started list. No retry is made
        /// and no history record is written, so the feature's patch stays incomplete.
        /// </summary>
        public void OnDownloadFailed(IDownloadTask downloadTask)
        {
            FeaturePatchDownloadDescription download;
            lock(_startedDownloads)
                download = _startedDownloads.FirstOrDefault(res => res.Task.Equals(downloadTask));
            if (download == null)
            {
                return;
            }

            _downloadManager.RemoveDownload(downloadTask);
            lock(_startedDownloads)
                _startedDownloads.Remove(download);
        }

        private void OnStartDownload()
        {
        }
    }
}

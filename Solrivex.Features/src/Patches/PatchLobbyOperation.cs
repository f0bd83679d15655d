/*
 * Brings the lobby patch in line with the patch named in the authorization result. If the stored
 * patch has the same hash, it is applied at once through PatchResourceManagerOperation; if no
 * patch is assigned, the "$PATCH" folder and the stored record are removed. Otherwise a background
 * download starts that is not awaited: it fetches the new patch config, diffs it against the
 * stored one, deletes dropped files, queues the new ones and, on success, records the patch for a
 * later run. Analytics events mark the start, each failed file and a completed download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Features.Patches;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;

namespace Solrivex.Features.Patches {
    public class PatchLobbyOperation : AsyncOperationBase, IDownloadWatcher {
        private readonly IDownloadManager _downloader;
        private readonly Game _game;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;
        private readonly ILocalFileSystem _fileSystem;
        private readonly IPatchInfo _patchInfo;
        private readonly IAuthorizationHolder _authorizationHolder;
        /// <summary>
        /// Hash of the patch named by the server, kept for the analytics events fired during the
        /// download.
        /// </summary>
        private string _currentPatch;
        private readonly IConnectionTypeProvider _connectionProvider;
        private readonly IAnalyticsService _analytics;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PatchLobbyOperation));

        public PatchLobbyOperation(
            IOperationContext context,
            IDownloadManager downloader,
            Game game,
            ICoordinateSystemInfoProvider coordinateSystemInfoProvider,
            ILocalFileSystem fileSystem,
            IPatchInfo patchInfo,
            IAuthorizationHolder authorizationHolder,
            IConnectionTypeProvider connectionProvider,
            IAnalyticsService analytics) : base(context) {
            _downloader = downloader;
            _game = game;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
            _fileSystem = fileSystem;
            _patchInfo = patchInfo;
            _authorizationHolder = authorizationHolder;
            _connectionProvider = connectionProvider;
            _analytics = analytics;

        }

        protected override async Task InternalExecute() {
            await PreparePatch().ConfigureAwait(false);
        }

        private async Task PreparePatch() {
            var deviceAuthResult = _authorizationHolder.GetAutorizationResult();
            // NotFound being null counts as false, so a patch is expected unless the server says
            // otherwise.
            if (deviceAuthResult?.PatchInfo != null && !deviceAuthResult.PatchInfo.NotFound.GetValueOrDefault()) {
                var lobbyConfig = deviceAuthResult.PatchInfo;
                _currentPatch = lobbyConfig.Hash;
                if (_patchInfo.TryGetPatch(out var hash, out var config, out var path) && hash == lobbyConfig.Hash) {
                    // Applies the stored patch from its "Lobby" subfolder; NeedApply is cleared
                    // only after that operation finishes.
                    await Context.StartOperation<PatchResourceManagerOperation>(Path.Combine(path, "Lobby"), hash).ConfigureAwait(false);
                    _patchInfo.NeedApply = false;
                }
                else {
                    // Fire-and-forget: PreparePatch, and so this operation, completes without
                    // waiting for the download; the path and config of any stored patch are passed
                    // on so they can be diffed.
                    Task.Factory.StartNew(() => DownloadPatch(lobbyConfig, path, config));
                }
            }
            else {
                _fileSystem.GetDirectory("$PATCH").RmDirSafe();
                _patchInfo.RemovePatch();
            }
        }

        /// <summary>
        /// Failures in MakePatchDescription are logged and treated as no description, which skips
        /// the file download.
        /// </summary>
        private async void DownloadPatch(GameLobbyConfigResponse lobbyConfig, string path, string config) {
            OnStartDownload();
            List<PatchItemConfig> desc;
            try {
                desc = await MakePatchDescription(lobbyConfig, config, path);
            }
            catch (Exception e) {
                Log.Error("Patch preparation failed", e);
                desc = null;
            }
            // The stored patch record is dropped before any file changes, whether or not a
            // description was built; only ApplyPatch writes it back, after a complete download.
            _patchInfo.RemovePatch();
            if (desc != null) {
                // Strips the file name from the config URI to get the folder the patch files are
                // fetched from, e.g. "a/b/patch.json" becomes "a/b".
                var baseUrl = lobbyConfig.Uri.Replace(Path.GetFileName(lobbyConfig.Uri), "")
                    .TrimEnd('/', '\\');
                var downloadQueue = new PatchQueuedDownloads(desc, baseUrl, "$PATCH");
                var patchDownloader = new PatchDownloader(_downloader, downloadQueue, this, _connectionProvider);
                patchDownloader.Download().ContinueWith(s => ApplyPatch(s, lobbyConfig));
            }
        }


        private async Task<List<PatchItemConfig>> MakePatchDescription(GameLobbyConfigResponse lobbyConfig,
            string oldConfig, string oldPath) {
            // The new config is saved to "$PATCH/<hash>.json", which is also the config path that
            // ApplyPatch records.
            var dowloadTask = CreateDownloadTask(lobbyConfig);
            var configDownloader = new ConfigDownloader(_downloader, dowloadTask);
            var configStatues = await configDownloader.Download();
            List<PatchItemConfig> forDownload = null;
            if (configStatues == DownloadState.Completed) {
                var newPatch = PatchConfig.FromFile(_fileSystem, dowloadTask.Destination);
                if (oldConfig != null) {
                    var oldPatch = PatchConfig.FromFile(_fileSystem, oldConfig);
                    // Diff by PatchItemConfig equality: old {a, b} and new {b, c} remove a and
                    // download only c; with no stored config, every file in the new config is
                    // downloaded.
                    var toRemove = oldPatch.files.Where(f => !newPatch.files.Contains(f)).ToList();
                    forDownload = newPatch.files.Where(f => !oldPatch.files.Contains(f)).ToList();
                    RemoveOldPatch(toRemove, oldPath);
                }
                else
                    forDownload = newPatch.files;
            }
            else {
                // A config download that does not complete returns null, so DownloadPatch
                // downloads nothing.
                Log.Warn("Patch {0} is {1}", lobbyConfig.Uri, configStatues);
            }

            return forDownload;
        }

        private void RemoveOldPatch(List<PatchItemConfig> toRemove, string basePath) {
            foreach (var file in toRemove) {
                // Leading slashes are trimmed so that Path.Combine does not treat the entry as
                // rooted and drop basePath.
                var path = Path.Combine(basePath, file.file.TrimStart('/', '\\'));
                // Entries that resolve outside the patch folder, such as "../x", are logged and
                // skipped instead of being deleted.
                if (!IsInsideFolder(basePath, path)) {
                    Log.Warn("Patch file {0} is outside of {1}", file.file, basePath);
                    continue;
                }
                var fileInfo = _fileSystem.GetFile(path);
                if (fileInfo.Exists)
                    fileInfo.Delete();
            }
        }

        private static bool IsInsideFolder(string basePath, string path) {
            // A trailing separator is forced onto the base so that a sibling like "$PATCH2/x" does
            // not pass as inside "$PATCH"; an empty base means the current directory. The ordinal
            // comparison is case-sensitive.
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            return full.StartsWith(baseFull, StringComparison.Ordinal);
        }

        private void ApplyPatch(System.Threading.Tasks.Task<DownloadState> state,
            GameLobbyConfigResponse lobbyConfig) {
            // Reading Result rethrows if the download task faulted.
            Log.Info("Patch {0} finished with {1} status", lobbyConfig.Hash, state.Result);
            if (state.Result == DownloadState.Completed) {
                _patchInfo.PutPatch(lobbyConfig.Hash, Path.Combine("$PATCH", $"{lobbyConfig.Hash}.json"),
                    "$PATCH");
                // The patch is marked for applying only when the server action is "BackToLobby";
                // any status other than Completed is only logged.
                _patchInfo.NeedApply = lobbyConfig.Action == "BackToLobby";
                _analytics.TrackEvent(new FinishDownloadPatch(_currentPatch, DownloadPatchValue.Completed));
            }
        }

        private IDownloadTask CreateDownloadTask(GameLobbyConfigResponse lobbyConfig) {
            var downloadId = new DownloadId("Patch", lobbyConfig.Hash);
            return new DownloadTask(downloadId, lobbyConfig.Uri,
                Path.Combine("$PATCH", $"{lobbyConfig.Hash}.json"));
        }

        public void OnDownloadComplete(IDownloadTask downloadTask) {
        }

        /// <summary>
        /// Tracks a failed download with its URI, tagged with the current patch hash.
        /// </summary>
        public void OnDownloadFailed(IDownloadTask downloadTask) {
            _analytics.TrackEvent(new FinishDownloadPatch(_currentPatch, DownloadPatchValue.Failed)
                .WithAdditional(downloadTask.Uri));
        }

        private void OnStartDownload() {
            _analytics.TrackEvent(new StartDownloadPatch(_currentPatch));
        }
    }
}

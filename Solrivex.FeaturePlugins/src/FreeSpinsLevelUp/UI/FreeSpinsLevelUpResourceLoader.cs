/*
 * Builds the feature's scene views for a slot machine from a per-machine zip archive that is
 * fetched on demand and reused once recorded. Every public create method looks up the machine by
 * id and calls GetMachineItem with its own scene name, so all six views of a machine come from the
 * same archive and download record. GetMachineItem blocks on the async path, which forms the
 * download task from the machine's assets location. It then returns a view loaded from an earlier
 * matching download, or downloads, records the task in the download history and loads the scene
 * from it. CreateView serves the indicator for the machine of the current model.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Pulse.Scene;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI
{
    public class FreeSpinsLevelUpResourceLoader : IFreeSpinsLevelUpResourceLoader, ICustomViewCreator
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpResourceLoader>();

        /// <summary>
        /// Scene names looked up inside the downloaded archive, one per view kind.
        /// </summary>
        private const string BannerSceneName = "sceneBanner.scene";
        private const string IndicatorSceneName = "sceneIndicator.scene";
        private const string StartPopupSceneName = "sceneStartPopup.scene";
        private const string EndPopupSceneName = "sceneEndPopup.scene";
        private const string InboxItemSceneName = "sceneInbox.scene";
        private const string InboxTooltipSceneName = "sceneInboxTooltip.scene";

        private const string ZipExt = ".zip";
        /// <summary>
        /// Type part of every download id this loader creates, paired with the per-machine id built
        /// in GetItemsDownloadId.
        /// </summary>
        private const string TypeItems = "FREESPINS_LEVELUP_V2";

        private const string FreeSpinsLevelUpPostfix = "_free_spins_level_up";

        private const string FreeSpinsLevelUpPath = "/feature/LevelUpFS/freespins_levelup{type}";

        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IDownloadResourceLoader _downloadResourceLoader;
        private readonly IDownloadManager _downloadManager;
        private readonly IDownloadHistory _downloadHistory;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly IFreeSpinsLevelUpManager _featureManager;

        public FreeSpinsLevelUpResourceLoader(
            IDownloadTaskCreator downloadTaskCreator,
            ILobbyArenaHolder lobbyArenaHolder,
            IDownloadResourceLoader downloadResourceLoader,
            IDownloadManager downloadManager,
            IDownloadHistory downloadHistory,
            ILocalFileSystem localFileSystem,
            IFreeSpinsLevelUpManager featureManager)
        {
            _downloadTaskCreator = downloadTaskCreator;
            _lobbyArenaHolder = lobbyArenaHolder;
            _downloadResourceLoader = downloadResourceLoader;
            _downloadManager = downloadManager;
            _downloadHistory = downloadHistory;
            _localFileSystem = localFileSystem;
            _featureManager = featureManager;
        }

        public FreeSpinsLevelUpIcon CreateBanner(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpIcon>(machineInfo, BannerSceneName);
        }

        public FreeSpinsLevelUpSlotPanel CreateIndicator(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpSlotPanel>(machineInfo, IndicatorSceneName);
        }

        public FreeSpinsLevelUpStartView CreateStartPopupView(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpStartView>(machineInfo, StartPopupSceneName);
        }

        public FreeSpinsLevelUpEndView CreateEndPopupView(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpEndView>(machineInfo, EndPopupSceneName);
        }

        public FreeSpinsLevelUpInboxCompensationItemView CreateInboxItemView(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpInboxCompensationItemView>(machineInfo, InboxItemSceneName);
        }

        public FreeSpinsLevelUpInboxTooltipView CreateInboxTooltip(string machineId)
        {
            Machine machineInfo = _lobbyArenaHolder.GetMachineById(machineId);
            return GetMachineItem<FreeSpinsLevelUpInboxTooltipView>(machineInfo, InboxTooltipSceneName);
        }

        /// <summary>
        /// Returns null when the manager has no current model; otherwise returns the indicator for
        /// the model's machine, which may itself be null if its assets cannot be had.
        /// </summary>
        public Node CreateView()
        {
            FreeSpinsLevelUpModel freeSpinsLevelUpModel = _featureManager.GetModel();
            if (freeSpinsLevelUpModel == null)
            {
                return null;
            }

            return CreateIndicator(freeSpinsLevelUpModel.MachineId);
        }

        private TNode GetMachineItem<TNode>(Machine machineInfo, string sceneName) where TNode : Node
        {
            // Runs the async load on the thread pool and blocks the caller on Result until it
            // ends; an exception from the load surfaces here wrapped in an AggregateException.
            var task = Task.Run(async () => await GetMachineItemAsync<TNode>(machineInfo, sceneName).ConfigureAwait(false));
            return task.Result;
        }

        private async Task<TNode> GetMachineItemAsync<TNode>(Machine machineInfo, string sceneName) where TNode : Node
        {
            DownloadTask download = CreateItemsDownloadTask(machineInfo);
            // Gives no view, and starts no download, for a machine without an assets location or
            // when the archive address does not end in .zip.
            if (download == null || !download.Uri.EndsWith(ZipExt))
            {
                return null;
            }

            // The loader is passed as a delegate so that the cached path and the freshly
            // downloaded path load the scene the same way.
            TNode view = await StartDownloading(download, task => _downloadResourceLoader.LoadPopupFromScene<TNode>(task, sceneName, true)).ConfigureAwait(false);
            return view;
        }

        private async Task<TResult> StartDownloading<TResult>(IDownloadTask download, Func<IDownloadTask, TResult> loader)
        {
            // A non-null result from an earlier matching download skips the network entirely.
            var existingResource = TryGetExistingResource(download, loader);
            if (existingResource != null)
            {
                return existingResource;
            }

            _downloadManager.StartDownload(download);
            var downloadProgress = new DownloadTracker(_downloadManager, download);
            TaskCompletionSource<TResult> res = new TaskCompletionSource<TResult>();
            // Both handlers are attached before StartTracking so that the outcome the tracker
            // reports reaches them. On completion the task is recorded in the history first, so
            // the next request for the same machine finds it. It is then removed from the manager,
            // and a loader exception faults the returned task.
            downloadProgress.Completed += () =>
            {
                _downloadHistory.Put(download.Id, download);
                _downloadManager.RemoveDownload(download);
                try
                {
                    var result = loader(download);
                    res.TrySetResult(result);
                }
                catch (Exception ex)
                {
                    res.TrySetException(ex);
                }
            };
            // A failed download is not recorded in the history and resolves to default, so callers
            // get null rather than an exception.
            downloadProgress.Failed += () =>
            {
                _downloadManager.RemoveDownload(download);
                res.TrySetResult(default);
            };
            downloadProgress.StartTracking();

            return await res.Task.ConfigureAwait(false);
        }

        private TResult TryGetExistingResource<TResult>(IDownloadTask download, Func<IDownloadTask, TResult> loader)
        {
            // Only a download already recorded under the same id is considered; a record whose
            // task does not equal the current one, or whose load throws, is treated as stale.
            if (_downloadHistory.ContainsRecord(download.Id))
            {
                if (_downloadHistory.TryGet(download.Id, out var existingTask))
                {
                    if (existingTask.Equals(download))
                    {
                        try
                        {
                            return loader(download);
                        }
                        catch (Exception e)
                        {
                            // A failed load is logged and falls through to removing the record, so
                            // the archive is downloaded again.
                            Log.Error("LoadTexture Failed",e);
                            // ignored
                        }
                    }
                }

                // Removes the stale record and deletes its file when the stored task has an id and
                // a destination; errors during this cleanup are swallowed so the caller still goes
                // on to a fresh download.
                try
                {
                    _downloadHistory.RemoveRecord(download.Id);
                    if (existingTask != null && existingTask.Id != null && existingTask.Destination!=null)
                    {
                        RemoveDownload(existingTask);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // Default, which is null for the view types used here, tells StartDownloading to
            // download.
            return default;
        }

        private void RemoveDownload(IDownloadTask existingTask)
        {
            IFile file = _localFileSystem.GetFile(existingTask.Destination);
            file.TryToDelete();
        }

        private DownloadTask CreateItemsDownloadTask(Machine machineInfo)
        {
            // A null machine, or one without an assets location, yields no task.
            if (string.IsNullOrEmpty(machineInfo?.AssetsLocation))
            {
                return null;
            }

            string uri = GetItemsUri(machineInfo);
            string downloadTaskId = GetItemsDownloadId(machineInfo);
            string destination = GetItemsDestination(machineInfo, uri);
            var downloadTask = new DownloadTask(new DownloadId(TypeItems, downloadTaskId), uri, destination);
            return downloadTask;
        }

        private string GetItemsDestination(Machine machineInfo, string uri)
        {
            // For machine id m1 and an address ending in items.zip, the destination is
            // $FREE_SPINS_LEVEL_UP/m1/items.zip, joined with the platform's path separator.
            return Path.Combine("$FREE_SPINS_LEVEL_UP", machineInfo.Id, Path.GetFileName(uri));
        }

        private static string GetItemsDownloadId(Machine machineInfo)
        {
            // For machine id m1 this gives m1_free_spins_level_up, so each machine has its own
            // download record.
            return machineInfo.Id + FreeSpinsLevelUpPostfix;
        }
        
        private string GetItemsUri(Machine machineInfo)
        {
            // The address is the lobby's base icon URI followed by the machine's assets location
            // and the feature path, after the download task creator has rewritten that template,
            // which carries a {type} placeholder.
            var pathTemplate = machineInfo.AssetsLocation + FreeSpinsLevelUpPath;
            string path = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(pathTemplate);
            return _lobbyArenaHolder.Lobby.BaseIconURI + path;
        }
    }
}

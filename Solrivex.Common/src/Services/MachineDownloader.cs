/*
 * Tracks and drives downloads of machine asset archives. Public calls build a download task for a
 * machine, record its state and assets version in the download history, and hand the task to the
 * queued download manager. The manager's state-change callbacks come back through
 * OnDownloadStateChanged into per-state handlers, which update the history, raise
 * MachineStatusChange and send analytics. A connection type change pauses or resumes the whole
 * queue, and failed tasks on Wi-Fi are retried through a shared counter dictionary before they are
 * paused. A finished archive is opened and tested before it is reported as downloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Downloading;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Pulse.Zip;

namespace Solrivex.Common.Services
{
    public class MachineDownloader : IMachineDownloader, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MachineDownloader");

        private readonly IQueuedDownloadManager _downloadManager;
        private readonly IMachineDownloadHistory _downloadHistory;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IAnalyticsService _analytics;
        private readonly IDownloadingTimeMeter _downloadingTimeMeter;
        private readonly IUserInfoHolder _userInfo;
        private readonly ILocalFileSystem _fileSystem;
        private const string TypeGame = "GAME";
        private const string ZipExt = ".zip";
        /// <summary>
        /// Counts failures per task for the Wi-Fi retry in MachineFailed; matching is decided by
        /// DownloadTaskEqualityComparer rather than by reference, and every access holds a lock on
        /// this dictionary.
        /// </summary>
        private readonly Dictionary<IDownloadTask, int> _failedTasks = new Dictionary<IDownloadTask, int>(new DownloadTaskEqualityComparer());

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action<Machine, MachineStatus> MachineStatusChange = (a, b) => { };

        public MachineDownloader(
            IQueuedDownloadManager downloadManager,
            IMachineDownloadHistory downloadHistory,
            ILobbyArenaHolder lobbyArenaHolder,
            IConnectionTypeProvider connectionProvider, 
            IAnalyticsService analytics,
            IUserInfoHolder userInfo,
            ILocalFileSystem fileSystem,
            IDownloadingTimeMeter downloadingTimeMeter)
        {
            _downloadManager = downloadManager;
            // Every state change of any queued task reaches OnDownloadStateChanged, which drops
            // tasks that are not machine downloads.
            _downloadManager.DownloadStateChanged += OnDownloadStateChanged;

            _downloadHistory = downloadHistory;
            _lobbyArenaHolder = lobbyArenaHolder;
            _connectionTypeProvider = connectionProvider;
            _fileSystem = fileSystem;
            _analytics = analytics;
            _downloadingTimeMeter = downloadingTimeMeter;
            _userInfo = userInfo;
            // Connection changes pause or resume the whole queue; Dispose removes this
            // subscription.
            connectionProvider.ConnectionTypeChange += OnConnectionTypeChange;
        }

        /// <summary>
        /// Pauses the queue first, then rewrites any history record left Downloading or Paused to
        /// NeedDownload, keeping its task and version, so nothing shows as in progress until
        /// DownloadMachine is called again.
        /// </summary>
        public void Initialize()
        {
            _downloadManager.PauseAll();
            foreach (DownloadId id in _downloadHistory.GetAll())
            {
                IDownloadTask task;
                MachineState state;
                string machineVersion;
                _downloadHistory.Get(id, out task, out state, out machineVersion);
                if (state == MachineState.Downloading || state == MachineState.Paused)
                    _downloadHistory.Put(id, task, MachineState.NeedDownload, machineVersion);
            }
        }
        
        public IDownloadManager DownloadManager
        {
            get { return _downloadManager; }
        }

        public void DownloadMachine(Machine machine, DownloadPriority priority = DownloadPriority.Medium)
        {
            IDownloadTask task = CreateDownloadTask(machine);
            // A task the manager is already running is neither recorded nor started a second time.
            if (this.IsGameDownloading(machine)) return;
            // Only for a NeedDownload status, listeners get an immediate Downloading status with
            // full size 1 and 0 loaded, so progress starts at zero before real sizes arrive; a
            // NeedUpdate status skips this step.
            if (this.IsGameNeedDownload(machine)) MachineDownloading(machine, task, 1, 0);
            // Storing the current AssetsVersion here means GetMachineStatus no longer reports
            // NeedUpdate for this machine.
            _downloadHistory.Put(task.Id, task, MachineState.Downloading, machine.AssetsVersion);
            _downloadManager.StartDownload(task, priority);
            _analytics.TrackEvent(new MachineDownloadActionEvent(MachineDownloadActionValue.Started, machine.Id, machine.Title));
            // The meter's callback reports the elapsed time in whole milliseconds, together with
            // the machine id and title.
            _downloadingTimeMeter.StartMetering(task, t => _analytics.TrackEvent(new MachineDownloadTimeEvent((int)t.TotalMilliseconds, machine.Id, machine.Title)));
        }

        public void RemoveMachine(Machine machine)
        {
            IDownloadTask task = CreateDownloadTask(machine);
            // Removes the queued download and the history record, then announces whatever
            // GetMachineStatus derives from the history once the record is gone.
            _downloadManager.RemoveDownload(task);
            _downloadHistory.RemoveRecord(task.Id);
            MachineStatusChange(machine, GetMachineStatus(machine));
        }

        public void PauseMachine(Machine machine)
        {
            IDownloadTask task = CreateDownloadTask(machine);
            // The history is not written here; MachinePaused stores Paused only if a Suspended
            // state comes back through OnDownloadStateChanged.
            _downloadManager.StopDownload(task);
        }

        /// <summary>
        /// Asks the download manager, not the history, so a record that still says Downloading
        /// reads as false here when no task is running.
        /// </summary>
        public bool IsDownloading(Machine machine)
        {
            IDownloadTask task = CreateDownloadTask(machine);
            return _downloadManager.IsRunning(task);
        }
        
        public MachineStatus GetMachineStatus(Machine machine)
        {
            IDownloadTask task;
            MachineState state;
            string machineVersion;
            _downloadHistory.Get(CreateDownloadTask(machine).Id, out task, out state, out machineVersion);
            // A stored version that differs from the machine's AssetsVersion takes priority over
            // the stored state: stored version 3 with AssetsVersion 4 gives NeedUpdate even if the
            // state is Downloaded. A null stored version never triggers this.
            if (machineVersion != null && machine.AssetsVersion != machineVersion) return new MachineStatus(MachineState.NeedUpdate);
            return new MachineStatus(state);
        }

        private void OnConnectionTypeChange(ConnectionType type)
        {
            // Mobile and Unknown pause the queue, Wi-Fi resumes it, and any other type leaves it
            // alone; both calls run on the thread pool without being awaited, so the handler can
            // return before the queue has changed.
            if (type == ConnectionType.Mobile || type == ConnectionType.Unknown) Task.Run(() => _downloadManager.PauseAll()).ConfigureAwait(false);
            if (type == ConnectionType.WiFi) Task.Run(() => _downloadManager.ResumeAll()).ConfigureAwait(false);
            Log.Info("Connection Type Change: {0}", type);
        }

        /// <summary>
        /// Writes Downloaded to the history before checking the archive. A broken zip is
        /// announced as Broken and the stored state is set to Broken.
        /// </summary>
        private void MachineDownloaded(Machine machine, IDownloadTask task)
        {
            Log.Info("Machine {0} is Downloaded", task);
            // Clears the retry count so a later failure of the same task starts from zero.
            RemoveFromFailed(task);
            _downloadHistory.Put(task.Id, task, MachineState.Downloaded, machine.AssetsVersion);
            // The finished task leaves the queue before the archive test, so a broken archive is
            // not retried by the manager.
            _downloadManager.RemoveDownload(task);
            // ChekMachinePack opens the file at the task destination; a missing file or any
            // exception while testing also counts as broken.
            if (!ChekMachinePack(machine))
            {
                _downloadHistory.Put(task.Id, task, MachineState.Broken, machine.AssetsVersion);
                MachineStatusChange(machine, new MachineStatus(MachineState.Broken));
                _analytics.TrackEvent(new MachineDownloadActionEvent(MachineDownloadActionValue.Fail, machine.Id, machine.Title).WithErrorMessage("broken zip"));
                Log.Warn("Machine {0} is Downloaded with broken zip", task);
            }
            else
            {
                MachineStatusChange(machine, new MachineStatus(MachineState.Downloaded));
                _analytics.TrackEvent("DownloadManager", "Downloaded", machine.Title);
                // A second event records the player level at completion, for example
                // DownloadedWithLevel12.
                _analytics.TrackEvent("DownloadManager", machine.Title, string.Format("DownloadedWithLevel{0}", _userInfo.User.Level));
                _analytics.TrackEvent(new MachineDownloadActionEvent(MachineDownloadActionValue.Finished, machine.Id, machine.Title));
            }
        }

        private void MachinePaused(Machine machine, IDownloadTask task, int fullSize, int downloadedSize)
        {
            Log.Info("Machine {0} is Paused", task);
            // Stores Paused, which Initialize later turns into NeedDownload, and passes the sizes
            // on so listeners can show partial progress.
            _downloadHistory.Put(task.Id, task, MachineState.Paused, machine.AssetsVersion);
            MachineStatusChange(machine, new MachineStatus(MachineState.Paused, fullSize, downloadedSize));
        }

        private void NotEnoughStorage(Machine machine, IDownloadTask task)
        {
            // The history keeps Paused while listeners see NotEnoughStorage, so a later
            // GetMachineStatus reports Paused rather than the storage problem.
            _downloadHistory.Put(task.Id, task, MachineState.Paused, machine.AssetsVersion);
            MachineStatusChange(machine, new MachineStatus(MachineState.NotEnoughStorage));
        }

        private void MachineDownloading(Machine machine, IDownloadTask task, int fullSize, int downloadedSize)
        {
            // Any progress report resets the retry counter, so only failures with no progress
            // between them add up toward the limit in MachineFailed.
            RemoveFromFailed(task);
            MachineStatusChange(machine, new MachineStatus(MachineState.Downloading, fullSize, downloadedSize));            
        }

        private void MachineNeedUpdate(Machine machine, IDownloadTask task, int fullSize, int downloadedSize)
        {
            MachineStatusChange(machine, new MachineStatus(MachineState.Downloading, fullSize, downloadedSize));            
        }

        private void RemoveFromFailed(IDownloadTask task)
        {
            lock(_failedTasks)
            {
                if (_failedTasks.ContainsKey(task)) _failedTasks.Remove(task);
            }
        }

        /// <summary>
        /// Chooses between pausing and retrying: a storage shortage pauses with a NotEnoughStorage
        /// status, any failure off Wi-Fi pauses at once, and on Wi-Fi the task is retried by
        /// resuming the queue until its counter exceeds 5.
        /// </summary>
        private void MachineFailed(Machine machine, IDownloadTask task, int fullSize, int downloadedSize, FailReason reason)
        {
            Log.Warn("Failed (on {1}): {0}", task, _connectionTypeProvider.ConnectionType);
            if (reason == FailReason.NotEnoughStorage)
            {
                RemoveFromFailed(task);
                NotEnoughStorage(machine, task);
            }
            else if (_connectionTypeProvider.ConnectionType == ConnectionType.WiFi)
            {
                lock(_failedTasks)
                {
                    int count;
                    // ReSharper disable once PossibleNullReferenceException
                    if (_failedTasks.TryGetValue(task, out count) && count > 5)
                    {
                        _failedTasks.Remove(task);
                        MachinePaused(machine, task, fullSize, downloadedSize);
                    }
                    else
                    {
                        _failedTasks[task] = count + 1;
                        // Resumes the entire queue, not only this task.
                        _downloadManager.ResumeAll(); 
                    }
                }
            }
            else
            {
                MachinePaused(machine, task, fullSize, downloadedSize);
            }
        }

        private void MachineNotFound(Machine machine, IDownloadTask task)
        {
            Log.Warn("Machine {0} is Nof Found", task);
            RemoveFromFailed(task);
            _analytics.TrackEvent(new MachineDownloadActionEvent(MachineDownloadActionValue.Fail, machine.Id, machine.Title).WithErrorMessage("Not found"));
            // An archive missing on the server resets the record to NeedDownload with sizes 1 and
            // 0, so the machine looks not yet downloaded rather than paused or broken.
            _downloadHistory.Put(task.Id, task, MachineState.NeedDownload, machine.AssetsVersion);
            MachineStatusChange(machine, new MachineStatus(MachineState.NeedDownload, 1, 0));
        }

        private void OnDownloadStateChanged(DownloadStateChangedArgs downloadStateChangedArgs)
        {
            var machineDownloadTask = downloadStateChangedArgs.Task as MachineDownloadTask;
            // Tasks of other types are ignored, and so are states other than the five handled
            // below; Size and LoadedBytes become fullSize and downloadedSize.
            if (machineDownloadTask == null) return;
            if (downloadStateChangedArgs.State == DownloadState.Completed)
            {
                MachineDownloaded(machineDownloadTask.MachineInfo, downloadStateChangedArgs.Task);
            }
            else if (downloadStateChangedArgs.State == DownloadState.Failed)
            {
                MachineFailed(machineDownloadTask.MachineInfo, downloadStateChangedArgs.Task, downloadStateChangedArgs.Size, downloadStateChangedArgs.LoadedBytes, downloadStateChangedArgs.Reason);
            }
            else if (downloadStateChangedArgs.State == DownloadState.NotFound)
            {
                MachineNotFound(machineDownloadTask.MachineInfo, downloadStateChangedArgs.Task);
            }
            else if (downloadStateChangedArgs.State == DownloadState.Suspended)
            {
                MachinePaused(machineDownloadTask.MachineInfo, downloadStateChangedArgs.Task, downloadStateChangedArgs.Size, downloadStateChangedArgs.LoadedBytes);
            }
            else if (downloadStateChangedArgs.State == DownloadState.Downloading)
            {
                MachineDownloading(machineDownloadTask.MachineInfo, downloadStateChangedArgs.Task, downloadStateChangedArgs.Size, downloadStateChangedArgs.LoadedBytes);
            }
        }

        private IDownloadTask CreateDownloadTask(Machine machineInfo)
        {
            // A machine with id 10100 is replaced by the default room's game with id 100 when that
            // room lists it; otherwise the original is kept, and the URI and destination follow
            // whichever machine remains. Both ids map to resource id 100 through
            // GetResourcesMachineId (10100 - 10000), so they share one download id.
            if (machineInfo.Id == "10100")
            {
                Machine jackpotsMachine = _lobbyArenaHolder.GetDefaultRoom().Games.FirstOrDefault(e => e.Id == "100");
                if (jackpotsMachine != null)
                {
                    machineInfo = jackpotsMachine;
                }
            }
            return new MachineDownloadTask(machineInfo,
                                           new DownloadId(TypeGame, MachineManager.GetResourcesMachineId(machineInfo)),
                                           GetUri(machineInfo),
                                           MachineManager.GetDestination(machineInfo));
        }

        public bool ChekMachinePack(Machine machine)
        {
            var res = false;
            // Returns false on any exception as well as on a failed TestArchive, so a missing or
            // unreadable file counts as a broken pack.
            try
            {
                string destination = CreateDownloadTask(machine).Destination;
                using(var stream = _fileSystem.GetFile(destination).Open(OpenFileMode.Open, FileAccessMode.Read))
                using(var zipArchive = new ZipArchive<FullZipStrategy>(stream, true))
                {
                    res = zipArchive.TestArchive();
                }
            }
            catch(Exception)
            {
            }
            return res;
        }

        private string GetUri(Machine machineInfo)
        {
            // Builds <AssetsLocation>/<last segment>.zip, so games/slot7 gives
            // games/slot7/slot7.zip; when that is not an absolute http or https address, the lobby
            // BaseURI is put in front of the same relative path.
            string assetLocation = machineInfo.AssetsLocation + "/" + (System.IO.Path.GetFileName(machineInfo.AssetsLocation) + ZipExt);
            return IsValidUrl(assetLocation) ? assetLocation : _lobbyArenaHolder.Lobby.BaseURI + machineInfo.AssetsLocation + "/" + System.IO.Path.GetFileName(machineInfo.AssetsLocation) + ZipExt;
        }

        public bool IsValidUrl(string url)
        {
            try
            {
                Uri uriResult;
                // Only absolute URIs with scheme http or https pass; relative paths and other
                // schemes return false.
                return Uri.TryCreate(url, UriKind.Absolute, out uriResult) && (uriResult.Scheme == "http" || uriResult.Scheme == "https");
            }
            catch (Exception ex)
            {
                Log.Error("Exception checking IsValidUrl", ex);
                return false;
            }
            
        }

        public void Dispose()
        {
            // After disposal, connection changes no longer pause or resume the queue.
            _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
        }
    }

    /// <summary>
    /// Status shortcuts on IMachineDownloader. All but IsGameDownloading go through
    /// GetMachineStatus, so a version mismatch shows as NeedUpdate and makes IsGameReady,
    /// IsGamePaused and IsGameNeedDownload false.
    /// </summary>
    public static class MachineDownloaderEx
    {
        public static bool IsGameReady(this IMachineDownloader downloader, Machine machine)
        {
            return downloader.GetMachineStatus(machine).State == MachineState.Downloaded;
        }

        public static bool IsGamePaused(this IMachineDownloader downloader, Machine machine)
        {
            return downloader.GetMachineStatus(machine).State == MachineState.Paused;
        }

        public static bool IsGameDownloading(this IMachineDownloader downloader, Machine machine)
        {
            // Reflects the live queue, not the stored history state.
            return downloader.IsDownloading(machine);
        }
        
        public static bool IsGameNeedDownload(this IMachineDownloader downloader, Machine machine)
        {
            return downloader.GetMachineStatus(machine).State == MachineState.NeedDownload;
        }

        public static bool IsGameNeedUpdate(this IMachineDownloader downloader, Machine machine)
        {
            return downloader.GetMachineStatus(machine).State == MachineState.NeedUpdate;
        }
    }
}

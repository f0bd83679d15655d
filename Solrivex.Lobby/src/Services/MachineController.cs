/*
 * Starts slot machine downloads, tracks them and reacts to their status. StartDownload skips
 * machines already downloading and removes an outdated copy that is not precompiled. Depending on
 * the connection type and two client properties, it then downloads at once, warns about an unknown
 * connection, or asks the user first. Ids of machines started this way go into a locked set. The
 * downloader's status events remove an id from that set and show a toast or storage popup only for
 * ids found there, then every status is re-raised to subscribers. The remaining queries pass
 * through to the downloader or machine manager.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Common;
using Solrivex.Network.Api.Game.Dto;
using MachineStatus = Solrivex.Common.Services.MachineStatus;

namespace Solrivex.Lobby.Services
{
    public class MachineController : IDisposable, IMachineController
    {
        public event Action<Machine, MachineStatus> MachineStatusChange = delegate {};

        private readonly SolrivexGame _game;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IMachineManager _machineManager;
        private readonly IConnectionTypeProvider _connectionTypeProvider;
        private readonly IClientProperties _clientProperties;
        private readonly IToastShower _toastShower;
        /// <summary>
        /// Ids of downloads started by RunDownload. Only these get user-facing failure toasts or
        /// the storage popup.
        /// </summary>
        private readonly RuningMachine<string> _runningDownloads;

        public MachineController(SolrivexGame game, IMachineDownloader machineDownloader, IMachineManager machineManager, IConnectionTypeProvider connectionTypeProvider, IClientProperties clientProperties, IToastShower toastShower)
        {
            _game = game;
            _machineDownloader = machineDownloader;
            _machineManager = machineManager;
            _connectionTypeProvider = connectionTypeProvider;
            _clientProperties = clientProperties;
            _toastShower = toastShower;
            _runningDownloads = new RuningMachine<string>();

            _connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
            _machineDownloader.MachineStatusChange += OnMachineStatusChange;
        }

        /// <summary>
        /// Returns false when a download is already in progress. Otherwise it first drops an
        /// outdated copy that is not precompiled, so the download starts from scratch; precompiled
        /// machines are never removed here.
        /// </summary>
        private bool PrepareToStartDownload(Machine machine)
        {
            if (_machineDownloader.IsGameDownloading(machine))
            {
                return false;
            }

            if (!_machineManager.IsPrecompiled(machine) && _machineDownloader.IsGameNeedUpdate(machine))
            {
                _machineManager.Remove(machine);
                _machineDownloader.RemoveMachine(machine);
            }

            return true;
        }

        /// <summary>
        /// States not listed below need no local handling but are still re-raised to subscribers.
        /// </summary>
        private void OnMachineStatusChange(Machine machine, MachineStatus machineStatus)
        {
            if (machineStatus.State == MachineState.NeedDownload)
            {
                MachineDownloadedFailed(machine);
            }
            else if (machineStatus.State == MachineState.Broken)
            {
                MachineDownloadedBroken(machine);
            }
            else if (machineStatus.State == MachineState.NotEnoughStorage)
            {
                NotEnoughStorageForMachine(machine);
            }
            else if (machineStatus.State == MachineState.Downloaded)
            {
                MachineDownloaded(machine);
            }

            MachineStatusChange(machine, machineStatus);
        }

        private void MachineDownloaded(Machine slotMachineInfo)
        {
            if (_runningDownloads.Contains(slotMachineInfo.Id))
            {
                _runningDownloads.Remove(slotMachineInfo.Id);
            }
        }

        private void MachineDownloadedFailed(Machine slotMachineInfo)
        {
            if (_runningDownloads.Contains(slotMachineInfo.Id))
            {
                _runningDownloads.Remove(slotMachineInfo.Id);
                _toastShower.QueryToast(new MachineNotAvailableToast(slotMachineInfo.Title));
            }
        }

        private void MachineDownloadedBroken(Machine slotMachineInfo)
        {
            if (_runningDownloads.Contains(slotMachineInfo.Id))
            {
                _runningDownloads.Remove(slotMachineInfo.Id);
                _toastShower.QueryToast(new MachineUnexpectedProblemToast(slotMachineInfo.Title));
            }
            
            // A broken machine is removed even when this controller did not start its download.
            RemoveMachine(slotMachineInfo);
        }
        
        /// <summary>
        /// The id leaves the set before the popup is awaited, so a repeated status for the same
        /// machine does not open a second popup.
        /// </summary>
        private async void NotEnoughStorageForMachine(Machine slotMachineInfo)
        {
            if (_runningDownloads.Contains(slotMachineInfo.Id))
            {
                _runningDownloads.Remove(slotMachineInfo.Id);
                await _game.RootContext.StartChildOperation<NotEnoughStoragePopup>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Async void, so callers cannot await the confirmation or observe its errors.
        /// </summary>
        public async void StartDownload(Machine machine)
        {
            if (!PrepareToStartDownload(machine))
            {
                return;
            }
            
            // When the matching client property is
            // false, Wi-Fi and cellular both reach the confirmation dialog, so with silent Wi-Fi
            // off even Wi-Fi downloads ask first.
            if ((_connectionTypeProvider.ConnectionType == ConnectionType.WiFi && UseSilentDownloadOnWifi()) || (_connectionTypeProvider.ConnectionType == ConnectionType.Mobile && UseSilentDownloadOnMobileNetwork()))
            {
                RunDownload(machine);
            }
            else if (_connectionTypeProvider.ConnectionType == ConnectionType.Unknown)
            {
                // An unknown connection only shows a toast; nothing is downloaded.
                _toastShower.QueryToast(new ConnectionChangeToast(ConnectionType.Unknown));
            }
            else
            {
                OkCancelResult confirmation = await _game.RootContext.StartChildOperation<DownloadViaCellularNetworkOperation, OkCancelResult>().ConfigureAwait(false);
                
                // Any result other than Ok drops the request without recording it.
                if (confirmation == OkCancelResult.Ok)
                {
                    RunDownload(machine);
                }
            }
        }

        private bool UseSilentDownloadOnWifi()
        {
            return _clientProperties.Get<bool>("downloadManager.machines.silentDownloadOnWiFi", true);
        }

        private bool UseSilentDownloadOnMobileNetwork()
        {
            return _clientProperties.Get<bool>("downloadManager.machines.silentDownloadOnMobileNetwork", true);
        }

        /// <summary>
        /// The id is added before the download starts, so a status event raised immediately still
        /// finds it in the set.
        /// </summary>
        private void RunDownload(Machine machine)
        {
            _runningDownloads.Add(machine.Id);
            _machineDownloader.DownloadMachine(machine, DownloadPriority.High);
        }

        /// <summary>
        /// Only runs on ConnectionType.WiFi and never prompts or adds to the running set. On any
        /// other connection it does nothing, and failures produce no toast.
        /// </summary>
        public void StartRedownload(Machine machine)
        {
            if (_connectionTypeProvider.ConnectionType == ConnectionType.WiFi)
            {
                if (!PrepareToStartDownload(machine))
                {
                    return;
                }

                _machineDownloader.DownloadMachine(machine, DownloadPriority.High);
            }
        }

        private void OnConnectionTypeChange(ConnectionType type)
        {
            // Every change of connection type shows a toast, including a change to Unknown.
            _toastShower.QueryToast(new ConnectionChangeToast(type));
        }

        public void Dispose()
        {
            _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
        }

        /// <summary>
        /// Clears the machine from the manager, the tracking set and the downloader; removing an id
        /// that is not in the set is a no-op.
        /// </summary>
        public void RemoveMachine(Machine machine)
        {
            _machineManager.Remove(machine);
            _runningDownloads.Remove(machine.Id);
            _machineDownloader.RemoveMachine(machine);
        }

        public void Initialize()
        {
            // Clears stale ids before the downloader starts again, so earlier downloads cannot
            // trigger toasts.
            _runningDownloads.Clear();
            _machineDownloader.Initialize();
        }

        public bool CanRemove(Machine machine)
        {
            return _machineManager.CanRemove(machine);
        }

        public bool IsGameReady(Machine machine)
        {
            return _machineDownloader.IsGameReady(machine);
        }

        public bool IsGamePaused(Machine machine)
        {
            return _machineDownloader.IsGamePaused(machine);
        }

        public bool IsGameDownloading(Machine machine)
        {
            return _machineDownloader.IsGameDownloading(machine);
        }
        
        public bool IsGameNeedDownload(Machine machine)
        {
            return _machineDownloader.IsGameNeedDownload(machine);
        }

        public bool IsGameNeedUpdate(Machine machine)
        {
            // Precompiled machines never report needing an update, the same rule
            // PrepareToStartDownload applies.
            return !IsPrecompiled(machine) && _machineDownloader.IsGameNeedUpdate(machine);
        }

        public bool IsPrecompiled(Machine machine)
        {
            return _machineManager.IsPrecompiled(machine);
        }
        
        /// <summary>
        /// HashSet wrapper that locks the set for each operation. A Contains followed by a Remove
        /// in the callers is two separate locked steps. Adding a duplicate changes nothing.
        /// </summary>
        private class RuningMachine<T>
        {
            private readonly HashSet<T> _set;

            public RuningMachine()
            {
                _set = new HashSet<T>();
            }

            public void Add(T item)
            {
                lock (_set)
                {
                    _set.Add(item);
                }
            }

            public void Remove(T item)
            {
                lock (_set)
                {
                    _set.Remove(item);
                }
            }

            public bool Contains(T item)
            {
                lock (_set)
                {
                    return _set.Contains(item);
                }
            }

            public void Clear()
            {
                lock (_set)
                {
                    _set.Clear();
                }
            }
        }
    }
}

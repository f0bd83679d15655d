/*
 * Shows the choose-free-spins compensation popup, lists the machines the gift allows, and
 * completes its operation with the chosen machine id, or with null when closed. SetCompensation
 * has to run before initialization, because OnInitializeAsync reads the gift it stores.
 * Initialization parses the gift's JSON parameters into machine ids and matches them against lobby
 * games. It builds tile models from copies of those machines and hands them to the view. A click
 * either starts an update child operation, chooses the machine at once, or starts a download.
 * Machine status events then refresh the cached tile models, and a finished download of the
 * clicked machine completes the choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Newtonsoft.Json;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsController : OperationControllerBase<ChooseFreeSpinsOperation, ChooseFreeSpinsView>
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfo;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IMachineController _machineController;
        private readonly IMachineManager _machineManager;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly IGameIconEvents _gameIconEvents;
        private readonly IGameAvailabilityCheck _gameAvailabilityCheck;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Tile models keyed by machine id; every read and write of the map is done under a lock on
        /// the map itself.
        /// </summary>
        private readonly Dictionary<string, GameIconModel> _iconModelMap = new Dictionary<string, GameIconModel>();
        /// <summary>
        /// Set while a click is being handled so that repeated clicks during an awaited child
        /// operation are ignored.
        /// </summary>
        private bool _handlingClick;

        private SimpleCompensationDTO _compensation;
        private CompensationGiftDTO _gift;
        /// <summary>
        /// The machine whose download the user started; only its Downloaded status finishes the
        /// popup on its own.
        /// </summary>
        private Machine _lastUserDownload;

        /// <summary>
        /// Lobby machines keyed by id, kept because downloads are started on these rather than on
        /// the per-tile copies.
        /// </summary>
        private Dictionary<string, Machine> _originalMachines = new Dictionary<string, Machine>();

        public ChooseFreeSpinsController(ChooseFreeSpinsView view, ChooseFreeSpinsOperation operation,
            ILobbyArenaHolder lobbyArenaHolder, IUserInfoHolder userInfo, IMachineDownloader machineDownloader,
            IMachineController machineController, IMachineManager machineManager, ICompensationClientEvents compensationClientEvents,
            IGameIconEvents gameIconEvents, IGameAvailabilityCheck gameAvailabilityCheck, IClientProperties clientProperties)
            : base(view, operation)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfo = userInfo;
            _machineDownloader = machineDownloader;
            _machineController = machineController;
            _machineManager = machineManager;
            _compensationClientEvents = compensationClientEvents;
            _gameIconEvents = gameIconEvents;
            _gameAvailabilityCheck = gameAvailabilityCheck;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Status events arrive from here on and are unsubscribed in OnStop.
        /// </summary>
        protected override void OnStart()
        {
            _machineController.MachineStatusChange += OnMachineStatusChange;
        }

        public void SetCompensation(SimpleCompensationDTO compensation)
        {
            _compensation = compensation;
            // Picks the first gift with the "choose_free_spin" currency type; its numeric value is
            // shown as the spin count.
            _gift = compensation.Gifts.FirstOrDefault(e => e.CurrencyType == "choose_free_spin");
            View.SetSpinsCount((int) _gift.Value);
        }

        private void CloseClicked()
        {
            _compensationClientEvents.TrackCompensationChooseFsPopup(CompensationEventValue.Closed, _compensation);
            // Completing with null means no machine was chosen.
            Operation.Complete(null);
        }

        protected override async Task OnInitializeAsync()
        {
            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                CloseClicked);

            try
            {
                // Malformed JSON skips the model setup and the Displayed event; missing params
                // give no machines. Icon click handling is still subscribed afterwards.
                var compensationMachinesParams = _gift.CurrencyParams == null ? null : JsonConvert.DeserializeObject<CompensationCurrencyParams>(_gift.CurrencyParams);
                var setupMachines = new List<GameIconModel>();
                if (compensationMachinesParams?.MachineIds != null)
                {
                    var lobbyGames = _lobbyArenaHolder.AllRoomsGames();
                    // Ids arrive as doubles and are cast to int before the string compare, so
                    // 1042.0 matches the game with id "1042". Ids with no matching game, or whose
                    // game is in maintenance or coming soon, are dropped from the list.
                    setupMachines = compensationMachinesParams.MachineIds
                        .Select(id =>
                        {
                            var machine = lobbyGames.FirstOrDefault(g =>
                                g.Id == ((int) id).ToString() && !g.IsMaintenance() && !g.IsComingSoon());
                            return machine != null
                                ? CreateNewIconModel(machine, compensationMachinesParams.MachineIconSizeTypes)
                                : default(GameIconModel);
                        }).Where(m => m != null).ToList();
                }
                
                // An empty list is still passed to the view, so the popup shows with no tiles when
                // the parameters name no machines.
                await View.SetupModels(setupMachines, _compensation).ConfigureAwait(false);
                _compensationClientEvents.TrackCompensationChooseFsPopup(CompensationEventValue.Displayed, _compensation);
            }
            catch (JsonException)
            {
            }

            Subscribe(_gameIconEvents);
        }
        
        /// <summary>
        /// Records the lobby machine under its id, then works on a JSON round-trip copy so that
        /// setting SizeType leaves the lobby object unchanged. The size type is looked up by
        /// machine id and falls back to "1x1" when there is no map or no entry.
        /// </summary>
        private GameIconModel CreateNewIconModel(Machine machine, Dictionary<string, string> machineIconSizeTypes)
        {
            _originalMachines[machine.Id] = machine;
            var copy = JsonConvert.DeserializeObject<Machine>(JsonConvert.SerializeObject(machine));
            string sizeType;
            if (machineIconSizeTypes == null || !machineIconSizeTypes.TryGetValue(copy.Id, out sizeType))
            {
                sizeType = "1x1";
            }
            copy.SizeType = sizeType;
            return SetNewIconModel(copy);
        }

        /// <summary>
        /// Status changes for machines without a cached tile are ignored. The handler uses the
        /// cached tile's MachineInfo, which is the copy that carries the size type, instead of the
        /// machine it was passed. States not listed in the switch change nothing.
        /// </summary>
        private void OnMachineStatusChange(Machine originalMachine, MachineStatus machineStatus)
        {
            Machine machine;
            lock (_iconModelMap)
            {
                if (!_iconModelMap.ContainsKey(originalMachine.Id))
                {
                    return;
                }
                machine = _iconModelMap[originalMachine.Id].MachineInfo;
            }

            switch (machineStatus.State)
            {
                case MachineState.Downloading:
                    UpdateMachineProgress(machine, machineStatus.DownloadedSize, machineStatus.MachineSize);
                    break;
                case MachineState.Paused:
                    MachinePaused(machine, machineStatus.DownloadedSize, machineStatus.MachineSize);
                    break;
                case MachineState.Downloaded:
                    MachineDownloaded(machine);
                    break;
                case MachineState.NeedDownload:
                    MachineDownloadedFailed(machine);
                    break;
                case MachineState.Broken:
                    MachineDownloadedBroken(machine);
                    break;
                case MachineState.NotEnoughStorage:
                    NotEnoughStorageForMachine(machine);
                    break;
            }
        }

        /// <summary>
        /// Progress is a percentage: 50 of 200 downloaded gives 25. The paused tile is marked as
        /// downloading as well, so the view can show the preloader with the pause mark.
        /// </summary>
        private void MachinePaused(Machine slotMachineInfo, int downloaded, int size)
        {
            var iconModel = GetIconModel(slotMachineInfo);
            iconModel.IsDownloading = true;
            iconModel.IsPaused = true;
            iconModel.DownloadProgress = (100f * downloaded) / size;
            View.GamesScroll.UpdateModel(iconModel);
        }

        /// <summary>
        /// The tile is rebuilt so that the ready and downloaded flags are read again from the
        /// downloader. The popup completes only if this machine is the one the user last asked to
        /// download.
        /// </summary>
        private void MachineDownloaded(Machine slotMachineInfo)
        {
            UpdateIconModel(slotMachineInfo, true);
            if (_lastUserDownload != null && _lastUserDownload.Id == slotMachineInfo.Id)
            {
                ChooseMachine(slotMachineInfo.Id);
            }
        }
        
        /// <summary>
        /// NeedDownload after a download rebuilds the tile, which then shows the download state
        /// again.
        /// </summary>
        private void MachineDownloadedFailed(Machine slotMachineInfo)
        {
            UpdateIconModel(slotMachineInfo, true);
        }
        
        private void MachineDownloadedBroken(Machine slotMachineInfo)
        {
            UpdateIconModel(slotMachineInfo, true);
        }

        /// <summary>
        /// Clears the downloading and paused flags so the tile drops its preloader.
        /// </summary>
        private void NotEnoughStorageForMachine(Machine slotMachineInfo)
        {
            var iconModel = GetIconModel(slotMachineInfo);

            iconModel.IsDownloading = false;
            iconModel.IsPaused = false;
            lock (_iconModelMap)
            {
                ReplaceCachedIcon(slotMachineInfo, iconModel);
            }

            View.GamesScroll.UpdateModel(iconModel);
        }

        private void UpdateMachineProgress(Machine slotMachineInfo, int downloaded, int size)
        {
            var iconModel = GetIconModel(slotMachineInfo);

            iconModel.IsDownloading = true;
            iconModel.IsPaused = false;
            iconModel.DownloadProgress = (100f * downloaded) / size;

            // Replacing an entry with the same model object keeps its progress, because the old
            // and new model are the same instance.
            lock (_iconModelMap)
            {
                ReplaceCachedIcon(slotMachineInfo, iconModel);
            }

            View.GamesScroll.UpdateModel(iconModel);
        }

        /// <summary>
        /// DownloadRequired and UpdateRequired cannot both be true: the first needs the game not to
        /// need an update, and the second needs it to. A precompiled machine needs neither.
        /// </summary>
        private GameIconModel CreateIconModel(Machine machine)
        {
            var iconModel = new GameIconModel(machine, true)
            {
                DownloadRequired = !_machineDownloader.IsGameReady(machine) && !_machineManager.IsPrecompiled(machine) && !_machineDownloader.IsGameNeedUpdate(machine),
                Locked = !_gameAvailabilityCheck.AvailableForCurrentLevel(machine),
                UpdateRequired = !_machineManager.IsPrecompiled(machine) && _machineDownloader.IsGameNeedUpdate(machine)
            };

            if (iconModel.Locked)
            {
                // A lock with no level set is shown as level 0.
                iconModel.LockedLevel = machine.AvailableFromLevel ?? 0;
            }

            // Locked tiles never report paused or downloading.
            iconModel.IsPaused = !iconModel.Locked && _machineDownloader.IsGamePaused(machine);
            iconModel.IsDownloading = !iconModel.Locked && _machineDownloader.IsDownloading(machine);

            return iconModel;
        }

        /// <summary>
        /// When recreate is true, a fresh model replaces the cached one and keeps its download
        /// progress. Otherwise the cached model is reused.
        /// </summary>
        private GameIconModel UpdateIconModel(Machine slotMachineInfo, bool recreate = false)
        {
            var iconModel = recreate ? SetNewIconModel(slotMachineInfo) : GetIconModel(slotMachineInfo);
            View.GamesScroll.UpdateModel(iconModel);
            return iconModel;
        }

        /// <summary>
        /// On a cache miss a new model is built and cached.
        /// </summary>
        private GameIconModel GetIconModel(Machine machine)
        {
            lock (_iconModelMap)
            {
                if (_iconModelMap.TryGetValue(machine.Id, out var iconModel))
                    return iconModel;
            }

            return SetNewIconModel(machine);
        }

        private GameIconModel SetNewIconModel(Machine machine)
        {
            var iconModel = CreateIconModel(machine);
            lock (_iconModelMap)
            {
                ReplaceCachedIcon(machine, iconModel);
            }
            return iconModel;
        }

        /// <summary>
        /// Callers hold the lock on _iconModelMap. A replacement inherits the old entry's
        /// DownloadProgress: if the old model was at 40 and the new one at 0, the cached model ends
        /// at 40.
        /// </summary>
        private void ReplaceCachedIcon(Machine slot, GameIconModel newModel)
        {
            if (!_iconModelMap.ContainsKey(slot.Id))
            {
                _iconModelMap[slot.Id] = newModel;
            }
            else
            {
                var oldModel = _iconModelMap[slot.Id];
                newModel.DownloadProgress = oldModel.DownloadProgress;
                _iconModelMap[slot.Id] = newModel;
            }
        }

        public void Subscribe(IGameIconEvents events)
        {
            // The handler is registered through SetupEventHandler, so its removal is paired with
            // the add.
            SetupEventHandler<string, GameIconModel>(
                act => events.Clicked += act,
                act => events.Clicked -= act,
                GameIconViewOnClicked);
        }

        public async Task GameIconViewOnClicked(string placeHint, GameIconModel gameIconModel)
        {
            // Clicks from tiles placed elsewhere share this event and are filtered out by the
            // place hint.
            if (placeHint != "choose_free_spins")
            {
                return;
            }

            // Goes on only if the tile is unlocked, or the forced-redirect property is on, and the
            // tile has a non-empty machine.
            if (!(!gameIconModel.Locked || _clientProperties.Get("features.forceFreeSpinRedirectToMachine.enabled", false)) || gameIconModel.MachineInfo == null || gameIconModel.MachineInfo.IsEmpty())
            {
                return;
            }

            if (_handlingClick)
            {
                return;
            }

            try
            {
                _handlingClick = true;

                if (!_gameAvailabilityCheck.AvailableForCurrentVersion(gameIconModel.MachineInfo))
                {
                    // A machine that this client version cannot run leads to the update operation
                    // instead of a choice.
                    await Operation.Context.StartChildOperation<UpdateToPlayOperation>().ConfigureAwait(false);
                }
                else if (_gameAvailabilityCheck.CanStartMachine(gameIconModel.MachineInfo))
                {
                    ChooseMachine(gameIconModel.MachineInfo.Id);
                }
                else
                {
                    // The clicked tile's machine is remembered so that its Downloaded status
                    // chooses it. The download itself is started on the stored lobby machine,
                    // looked up by the model's Id.
                    _lastUserDownload = gameIconModel.MachineInfo;
                    _machineController.StartDownload(_originalMachines[gameIconModel.Id]);
                }

            }
            finally
            {
                // Cleared in finally so that an exception in the awaited update operation does not
                // block later clicks.
                _handlingClick = false;
            }
        }

        private void ChooseMachine(string machineId)
        {
            _compensationClientEvents.TrackCompensationChooseFsPopup(CompensationEventValue.Collected, _compensation, machineId);
            Operation.Complete(machineId);
        }
        
        protected override void OnStop()
        {
            _machineController.MachineStatusChange -= OnMachineStatusChange;
        }
    }

    /// <summary>
    /// Shape of the gift's CurrencyParams JSON. MachineIds is a list of doubles, and the controller
    /// casts each one to an int id.
    /// </summary>
    public class CompensationCurrencyParams
    {
        public string BetType { get; set; }
        public List<double> MachineIds { get; set; }
        public Dictionary<string, string> MachineIconSizeTypes { get; set; }
        public string SceneUrl { get; set; }
    }
}

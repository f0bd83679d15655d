/*
 * Runs the games-unlocked popup, which shows up to eight newly unlocked machines. The operation
 * hands over the level, machine ids and flags through Setup, and initialization then wires the
 * close button, logs the display and lays out the machine slots. Each slot gets its own button and
 * an icon, taken from the cache when present or attached after a background download. The popup
 * completes with the clicked machine, or with null on close or when the optional auto-close timer
 * ends. Every exit path sends a popup event tagged with the level and a source of level_map or
 * old_level_up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class GamesUnlockedController : OperationControllerBase<GamesUnlockedOperation, GamesUnlockedView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GamesUnlockedController>();

        private readonly IGameIconProvider _gameIconProvider;
        private readonly IClientProperties _clientProperties;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        /// <summary>
        /// These fields are filled by Setup, which the operation calls from OnCreated;
        /// OnInitializeAsync reads them.
        /// </summary>
        private int _level;
        private List<string> _machineIds;
        private bool _closeAfterDelay;
        private bool _fromLevelMap;

        public GamesUnlockedController(
            GamesUnlockedView view,
            GamesUnlockedOperation operation,
            IGameIconProvider gameIconProvider,
            IClientProperties clientProperties,
            ILobbyArenaHolder lobbyArenaHolder,
            ILevelMapClientEvents levelMapClientEvents)
            : base(view, operation)
        {
            _gameIconProvider = gameIconProvider;
            _clientProperties = clientProperties;
            _lobbyArenaHolder = lobbyArenaHolder;
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // Needs a non-null id list from Setup, since the ids are joined with commas for the
            // event.
            _levelMapClientEvents.PopupEvent(LevelMapPopup.GamesUnlock, LevelMapPopupEventValue.Displayed, _level, GetMachineIdsString(), GetSource());

            SetupMachines();

            View.LevelText.Text = _level.ToString();

            // Not awaited, so initialization finishes while the timer runs; the timer only starts
            // when _closeAfterDelay is set.
            if (_closeAfterDelay)
            {
                CloseAfterDelay();
            }
        }

        public void CloseClicked()
        {
            // Closing sends no machine id and completes with null, whereas a machine click
            // completes with that machine.
            _levelMapClientEvents.PopupEvent(LevelMapPopup.GamesUnlock, LevelMapPopupEventValue.CloseClicked, _level, null, GetSource());
            Operation.Complete(null);
        }

        private string GetSource()
        {
            return _fromLevelMap ? "level_map" : "old_level_up";
        }

        private string GetMachineIdsString()
        {
            return string.Join(",", _machineIds);
        }

        private void SetupMachines()
        {
            // Unknown ids are dropped before the cap. For example, eleven ids with one unknown
            // leave ten machines, and only the first eight in list order are shown.
            var machines = _machineIds
                .Select(machineId => _lobbyArenaHolder.GetMachineById(machineId))
                .Where(machine => machine != null)
                .Take(8)
                .ToList();
            for (var i = 0; i < machines.Count; i++)
            {
                var machineInfo = machines[i];
                // The for-loop variable is shared across iterations, so each lambda needs this
                // copy. View ids are one-based: index 0 targets okBtn_1 and MachineIconHolder_1.
                var index = i;

                SetupActionEventHandler(
                    act => View.FindById<ButtonNode>($"okBtn_{index + 1}").Clicked += act,
                    act => View.FindById<ButtonNode>($"okBtn_{index + 1}").Clicked -= act,
                    () => OnMachineClicked(machineInfo));

                // A cached icon is initialized and attached on the game thread through Marshal; a
                // null result falls through to the download path.
                var icon = _gameIconProvider.TryGetIconNodeBySize(machineInfo, "1x1", noMaskScene: true);

                if (icon != null)
                {
                    // Already loaded. Just attach to view
                    Log.Info($"Adding already loaded icon for machine {machineInfo.Id}: {machineInfo.SceneName}");

                    icon.Initialize();
                    View.Game.Marshal(() => View.FindById($"MachineIconHolder_{index + 1}").AddChild(icon));
                    continue;
                }

                Log.Info($"Start downloading icon for machine {machineInfo.Id}: {machineInfo.SceneName}");

                // The download is not awaited. A successful result goes to TryShowDownloadedIcon,
                // while a canceled or faulted download is only logged and leaves its holder empty.
                _gameIconProvider.GetIconNodeBySize(machineInfo, "1x1", noMaskScene: true)
                    .ContinueWith(
                        t =>
                        {
                            if (t.IsCompleted && !t.IsCanceled && !t.IsFaulted)
                            {
                                Log.Info($"Display downloaded icon for machine {machineInfo.Id}: {machineInfo.SceneName}");

                                var downloadedIcon = t.Result;
                                TryShowDownloadedIcon(downloadedIcon, index);
                            }
                            else
                            {
                                Log.Info($"Downloading icon for machine {machineInfo.Id}: {machineInfo.SceneName} has status {t.Status}");
                            }
                        })
                    .ConfigureAwait(false);
            }

            // The layout mode follows the number of machines actually found: three found send
            // game_3, and none send game_0.
            View.Modes.MarshalEvent($"game_{machines.Count}");
        }

        private void TryShowDownloadedIcon(Node downloadedIcon, int index)
        {
            // The check runs both here and inside the marshalled callback, because the operation
            // can complete between the two; either way a late icon is disposed rather than
            // attached.
            if (Operation.IsCompleted)
            {
                // Too late bro, we already completed. But we can't dispose all icons because some of them are non downloaded
                downloadedIcon.Dispose();
                return;
            }

            // The icon is initialized before the marshalled attach, as on the cached-icon path.
            downloadedIcon.Initialize();

            View.Game.Marshal(() =>
            {
                if (Operation.IsCompleted)
                {
                    // Too late bro, we already completed.
                    downloadedIcon.Dispose();
                    return;
                }
                View.FindById($"MachineIconHolder_{index + 1}").AddChild(downloadedIcon);
            });
        }

        private void OnMachineClicked(Machine machine)
        {
            _levelMapClientEvents.PopupEvent(LevelMapPopup.GamesUnlock, LevelMapPopupEventValue.MachineClicked, _level, machine.Id, GetSource());
            // The clicked machine becomes the popup's result.
            Operation.Complete(machine);
        }

        /// <summary>
        /// The id list is stored by reference, not copied.
        /// </summary>
        public void Setup(int level, List<string> machineIds, bool closeAfterDelay, bool fromLevelMap)
        {
            _level = level;
            _machineIds = machineIds;
            _closeAfterDelay = closeAfterDelay;
            _fromLevelMap = fromLevelMap;
        }

        private async Task CloseAfterDelay()
        {
            // The delay falls back to 7000 when the property is unset.
            var delay = _clientProperties.Get("levelup.unlockPopup.timer", 7000);
            await GameTimer.Wait(delay).ConfigureAwait(false);

            // The timer is never cancelled, so this check stops a close or machine click from
            // being followed by a second Complete and a second event.
            if (Operation.IsCompleted)
            {
                // Already completed, no need to do even then
                return;
            }

            _levelMapClientEvents.PopupEvent(LevelMapPopup.GamesUnlock, LevelMapPopupEventValue.Closed, _level, null, GetSource());
            Operation.Complete(null);
        }
    }
}

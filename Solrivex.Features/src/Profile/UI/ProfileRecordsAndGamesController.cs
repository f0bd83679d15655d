/*
 * Fills the records and games tab of the profile popup from the parent's ProfileResponse. The tab
 * covers the biggest-win machine, the last-played machine, up to four favorite games, and the
 * biggest regular and high-roller contest wins. Machine icons may not be available yet. Update,
 * driven by the view's frame pulse, therefore retries every three seconds, using the two
 * completion flags and the _toLoadIcons map to track what is still pending. Game buttons complete
 * the operation with a StartMachine flow, but only when the "profile.openMachine" property is on.
 * SetParentController must be called before initialization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Profile.ClientEvents;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Newtonsoft.Json;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI
{
    internal class ProfileRecordsAndGamesController : OperationControllerBase<ProfilePopupOperation, ProfilePopupView>
    {
        private readonly IGameIconProvider _iconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IProfileClientEvents _profileClientEvents;
        private readonly IContestManager _contestManager;
        private readonly ISilentCrashService _silentCrashService;

        /// <summary>
        /// Stays null until SetParentController is called. Every Set method reads ProfileResponse
        /// through it.
        /// </summary>
        private ProfilePopupController _parentController = null;
        private Machine _highestWinGame;
        private Machine _lastPlayedGame;
        /// <summary>
        /// Maps a favorite slot index to the icon model whose icon has not been placed yet. The
        /// index is 0-based and also forms the GameBtn_{index} node id. An entry is removed once
        /// its icon is placed. The dictionary doubles as its own lock object.
        /// </summary>
        private Dictionary<int, GameIconModel> _toLoadIcons = new Dictionary<int, GameIconModel>();
        /// <summary>
        /// Holds copies of the favorite machines in the order they were matched. GameClicked
        /// indexes into this list by slot.
        /// </summary>
        private List<Machine> _favoriteGames = new List<Machine>();
        /// <summary>
        /// Time of the last retry pass. It starts at construction time, so the first retry comes at
        /// least three seconds later.
        /// </summary>
        private DateTime _updateTime = DateTime.Now;

        /// <summary>
        /// Becomes true once the icon is placed, or once no icon is needed. While false, Update
        /// keeps retrying.
        /// </summary>
        private bool _setupHighestWinGameCompleted = false;
        private bool _setupLastPlayedGameCompleted = false;
        private object _highestWinSetupLock = new object();
        private object _lastPlayedGameSetupLock = new object();
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ProfileRecordsAndGamesController));

        public ProfileRecordsAndGamesController(ProfilePopupView view, ProfilePopupOperation operation,
            IGameIconProvider iconProvider,
            ILobbyArenaHolder lobbyArenaHolder,
            IClientProperties clientProperties,
            IProfileClientEvents profileClientEvents,
            IContestManager contestManager,
            ISilentCrashService silentCrashService)
            : base(view, operation)
        {
            _iconProvider = iconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
            _clientProperties = clientProperties;
            _profileClientEvents = profileClientEvents;
            _contestManager = contestManager;
            _silentCrashService = silentCrashService;
        }

        protected override async Task OnInitializeAsync()
        {
            View.GameBtnClicked += HighestWinGameBtnClicked;
            View.GameBtnLPClicked += LastPlayedGameBtnClicked;
            View.GameBtn_0Clicked += Game0Clicked;
            View.GameBtn_1Clicked += Game1Clicked;
            View.GameBtn_2Clicked += Game2Clicked;

            View.Game.FramePulsate += OnFramePulsate;

            SetFavoriteGames();

            // Both init and Update check and set the flags, so each check-and-set runs under its
            // own lock.
            lock (_highestWinSetupLock)
            {
                if (!_setupHighestWinGameCompleted)
                {
                    _setupHighestWinGameCompleted = SetHighestMachineWin();
                }
            }

            lock (_lastPlayedGameSetupLock)
            {
                if (!_setupLastPlayedGameCompleted)
                {
                    _setupLastPlayedGameCompleted = SetLastPlayedMachine();
                }
            }

            // Because of ConfigureAwait(false), the contest panel setup may resume without the
            // captured synchronization context.
            await SetHighestContestWins().ConfigureAwait(false);
        }

        private void OnFramePulsate(float obj)
        {
            Update();
        }

        public void SetParentController(ProfilePopupController parentController)
        {
            _parentController = parentController;
        }

        public void Update()
        {
            // Throttles the retries to one pass per three seconds, whatever the frame rate. For
            // example, after a pass at 10.0 s, frames at 11.0 s and 12.9 s skip, and the frame at
            // 13.0 s runs.
            if ((DateTime.Now - _updateTime).TotalSeconds >= 3)
            {
                _updateTime = DateTime.Now;
                LoadGamesIconsIfNeeded();

                lock (_highestWinSetupLock)
                {
                    if (!_setupHighestWinGameCompleted)
                    {
                        _setupHighestWinGameCompleted = SetHighestMachineWin();
                    }
                }

                lock (_lastPlayedGameSetupLock)
                {
                    if (!_setupLastPlayedGameCompleted)
                    {
                        _setupLastPlayedGameCompleted = SetLastPlayedMachine();
                    }
                }
            }
        }

        private void SetFavoriteGames()
        {
            // A comma-separated id list; empty entries are skipped, so an empty string gives no
            // ids. A non-numeric entry makes int.Parse throw. Only the first four ids are kept,
            // and a null string leaves the list null.
            var favoriteGameIds = _parentController.ProfileResponse.FavoriteGames
                ?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(e => int.Parse(e, CultureInfo.InvariantCulture))
                .Take(4)
                .ToList();

            // The state event name comes from the id count. For example, three ids send "3_games".
            if (favoriteGameIds != null && favoriteGameIds.Any())
            {
                View.PanelFavoriteGames.StateMachine
                    .SendEvent(new ParamEvent<string>($"{favoriteGameIds.Count}_games"));

                SetupGameIconModelsForFavoriteGames(favoriteGameIds);

                // Tries to place icons right away. Only the slots still pending afterwards get
                // their downloads started.
                LoadGamesIconsIfNeeded();

                lock (_toLoadIcons)
                {
                    if (_toLoadIcons.Any())
                    {
                        _iconProvider.StartIconDownloads(_toLoadIcons.Select(e => e.Value.MachineInfo).ToList());
                    }
                }
            }
            else
            {
                View.PanelFavoriteGames_default();
            }
        }

        /// <summary>
        /// Returns false only when the machine is found but its icon cannot be placed yet. In that
        /// case a 1x1 download is requested and Update retries later. A missing win, a missing id,
        /// or a machine absent from the lobby all count as complete.
        /// </summary>
        private bool SetHighestMachineWin()
        {
            var complete = true;

            var maxWin = _parentController.ProfileResponse.BiggestWin;
            var highestWinMachineId = _parentController.ProfileResponse.BiggestWinMachineId;
            // Lobby machine ids are strings, so the numeric id is compared through ToString.
            var highestWinGame = highestWinMachineId == null
                ? null
                : _lobbyArenaHolder.AllRoomsGames().FirstOrDefault(m => m.Id == highestWinMachineId.ToString());
            _highestWinGame = highestWinGame;

            if (maxWin != null && highestWinMachineId != null)
            {
                View.BiggestWinText.Text = maxWin.Format(2);
                if (highestWinGame != null)
                {
                    View.PanelBiggestWin_active();
                    if (!TrySetGameIcon(highestWinGame, View.GameBtnMachineIconHolder))
                    {
                        complete = false;
                        _iconProvider.StartIconDownload(highestWinGame.Id, "1x1");
                        Log.Warn($"Cant set highest win game icon for machine id = {highestWinMachineId}");
                    }
                }
                else
                {
                    // A biggest win is on record, but its machine is no longer among the lobby
                    // games.
                    View.PanelBiggestWin_old_game();
                }

                // The button is touchable only when the machine was found and the property is on,
                // which defaults to false.
                View.GameBtn.IsTouchable = highestWinGame != null &&
                                           _clientProperties.Get("profile.openMachine", false);
            }
            else
            {
                View.PanelBiggestWin_default();
            }

            return complete;
        }

        /// <summary>
        /// Follows the same contract as SetHighestMachineWin: it returns false only when the
        /// last-played machine exists but its icon is not yet available.
        /// </summary>
        private bool SetLastPlayedMachine()
        {
            var complete = true;

            var lastPlayedMachineId = _parentController.ProfileResponse.LastPlayedMachineId;
            var lastPlayedGame = lastPlayedMachineId == null
                ? null
                : _lobbyArenaHolder.AllRoomsGames().FirstOrDefault(
                    m => m.Id == lastPlayedMachineId.ToString());

            _lastPlayedGame = lastPlayedGame;

            if (lastPlayedGame != null)
            {
                View.PanelLastPlayedGame_lastPlayed();

                if (!TrySetGameIcon(lastPlayedGame, View.GameBtnLPMachineIconHolder))
                {
                    complete = false;
                    _iconProvider.StartIconDownload(lastPlayedGame.Id, "1x1");
                    Log.Warn($"Cant set highest win game icon for machine id = {lastPlayedMachineId}");
                }

                View.GameBtnLP.IsTouchable = lastPlayedGame != null &&
                                           _clientProperties.Get("profile.openMachine", false);
            }
            else
            {
                View.PanelLastPlayedGame_default();
            }

            return complete;
        }

        /// <summary>
        /// Loads contest history only when at least one contest id is present, then resolves each
        /// id to a name. The two blocks are independent. A panel becomes active only when its win
        /// is above 0 and its name is non-empty.
        /// </summary>
        private async Task SetHighestContestWins()
        {
            var highestWinContestId = _parentController.ProfileResponse.BiggestContestId;
            var highestWinHrrContestId = _parentController.ProfileResponse.BiggestHighRollerContestId;
            if (highestWinContestId != null
                || highestWinHrrContestId != null)
            {
                await _contestManager
                    .InitHistory()
                    .ConfigureAwait(false);
            }

            {
                var highestContestWin = _parentController.ProfileResponse.BiggestContestWin;
                // The cast to long runs only when the id is non-null. A null id leaves the name
                // null, which selects the default panel.
                var highestWinContestName = highestWinContestId != null
                    ? await _contestManager
                        .GetContestNameById((long)highestWinContestId)
                        .ConfigureAwait(false)
                    : null;
                if (highestContestWin > 0 && !string.IsNullOrEmpty(highestWinContestName))
                {
                    View.PanelContest_active();
                    View.ContestText.Text = highestContestWin.Format(2);
                    View.ContestNameText.Text = highestWinContestName;
                }
                else
                {
                    View.PanelContest_default();
                }
            }

            {
                var highestHrrContestWin = _parentController.ProfileResponse.BiggestHighRollerContestWin;
                var highestWinHrrContestName = highestWinHrrContestId != null
                    ? await _contestManager
                        .GetContestNameById((long)highestWinHrrContestId)
                        .ConfigureAwait(false)
                    : null;

                if (highestHrrContestWin > 0 && !string.IsNullOrEmpty(highestWinHrrContestName))
                {
                    View.PanelContestHRR_active();
                    View.HRRContestText.Text = highestHrrContestWin.Format(2);
                    View.HRRContestNameText.Text = highestWinHrrContestName;
                }
                else
                {
                    View.PanelContestHRR_default();
                }
            }
        }

        /// <summary>
        /// Keeps the lobby machines whose numeric Id appears in the list. The result follows lobby
        /// order, not favorite order, so slot i receives the i-th match. Favorites missing from the
        /// lobby produce no slot. Each lobby Id goes through int.Parse here.
        /// </summary>
        private void SetupGameIconModelsForFavoriteGames(List<int> machineIds)
        {
            if(machineIds != null)
            {
                var loadIconsModels = _lobbyArenaHolder.AllRoomsGames()
                    .Where(e => machineIds.Contains(int.Parse(e.Id, CultureInfo.InvariantCulture)))
                    .Select(CreateNewIconModel)
                    .ToList();
            
                lock (_toLoadIcons)
                {
                    for (var i = 0; i < loadIconsModels.Count; i++)
                    {
                        // Writes keys 0 to n-1, replacing any entry that already has the same key.
                        _toLoadIcons[i] = loadIconsModels[i];
                    }
                }
            }
        }

        private GameIconModel CreateNewIconModel(Machine machine)
        {
            // The JSON round trip yields a separate Machine, so setting SizeType does not alter
            // the lobby's object.
            var machineCopy = JsonConvert.DeserializeObject<Machine>(
                JsonConvert.SerializeObject(machine));
            machineCopy.SizeType = "1x1";

            // Appends in the same order the models get slot keys, so _favoriteGames[i] is the
            // machine behind GameBtn_i.
            _favoriteGames.Add(machineCopy);

            var model = new GameIconModel(machineCopy, true);
            return model;
        }

        /// <summary>
        /// For each pending slot, looks up GameBtn_{key}, sets its touchability, and drops the slot
        /// once its icon is placed. An exception skips only that slot, which stays pending for the
        /// next pass.
        /// </summary>
        private void LoadGamesIconsIfNeeded()
        {
            lock (_toLoadIcons)
            {
                var toRemove = new List<int>();
                foreach (var toLoad in _toLoadIcons)
                {
                    try
                    {
                        var gameBtnNode = View.FindById($"GameBtn_{toLoad.Key}");
                        ((ButtonNode)gameBtnNode).IsTouchable = _clientProperties.Get("profile.openMachine", false);
                        if (TrySetGameIcon(toLoad.Value.MachineInfo, gameBtnNode))
                        {
                            toRemove.Add(toLoad.Key);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Removal happens after the loop because a Dictionary cannot be modified while it
                // is being enumerated.
                foreach (var keyToRemove in toRemove)
                {
                    _toLoadIcons.Remove(keyToRemove);
                }
            }
        }

        /// <summary>
        /// Tries the 1x1 icon first and falls back to the precompiled icon. Either one is unmasked
        /// and added under the node's MachineIconHolder child. Returns false when neither is
        /// available.
        /// </summary>
        private bool TrySetGameIcon(Machine machine, Node gameBtnNode)
        {
            var icon = _iconProvider.TryGetIconNodeBySize(machine, "1x1");
            if (icon != null)
            {
                icon.RemoveMask();
                var iconHolder = gameBtnNode.FindById($"MachineIconHolder");
                iconHolder.AddChild(icon);
                return true;
            }

            icon = _iconProvider.TryGetPrecompiled(machine);
            if (icon != null)
            {
                icon.RemoveMask();
                var iconHolder = gameBtnNode.FindById($"MachineIconHolder");
                iconHolder.AddChild(icon);
                return true;
            }

            return false;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.GameBtnClicked -= HighestWinGameBtnClicked;
            View.GameBtnLPClicked -= LastPlayedGameBtnClicked;
            View.GameBtn_0Clicked -= Game0Clicked;
            View.GameBtn_1Clicked -= Game1Clicked;
            View.GameBtn_2Clicked -= Game2Clicked;

            View.Game.FramePulsate -= OnFramePulsate;
        }

        private void HighestWinGameBtnClicked()
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.SlotClicked);

            // The click is tracked either way. A flow starts only when the property is on and a
            // machine was resolved during setup.
            if (_clientProperties.Get<bool>("profile.openMachine") && _highestWinGame != null)
            {
                Operation.Complete(new FlowDescription("Profile",
                    new FlowActionDescription("StartMachine", null, _highestWinGame.Id)));
            }
        }
        
        private void LastPlayedGameBtnClicked()
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.SlotClicked);

            if (_clientProperties.Get<bool>("profile.openMachine") && _lastPlayedGame != null)
            {
                Operation.Complete(new FlowDescription("Profile",
                    new FlowActionDescription("StartMachine", null, _lastPlayedGame.Id)));
            }
        }

        private void Game0Clicked()
        {
            GameClicked(0);
        }

        private void Game1Clicked()
        {
            GameClicked(1);
        }

        private void Game2Clicked()
        {
            GameClicked(2);
        }

        /// <summary>
        /// The index must have a matching entry in _favoriteGames. Indices 0 to 2 come from the
        /// three favorite buttons.
        /// </summary>
        private void GameClicked(int index)
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.SlotClicked);

            if (_clientProperties.Get<bool>("profile.openMachine"))
            {
                Operation.Complete(new FlowDescription("Profile",
                    new FlowActionDescription("StartMachine", null, _favoriteGames[index].Id)));
            }
        }
    }
}

/*
 * Holds the cheat settings a debug user picks and packs them into a SlotCheat whenever
 * GetSlotCheat is called. The settings are a spin cheat type, forced reel positions, a one-shot
 * server command and a queue of custom configs. InitDependencies must run before any other member,
 * because it fetches the analytics, store and user services and resets the reel and config lists.
 * ApplyCheat copies the grid saved in CheatStore into the component, and DoSpin starts a spin only
 * from the idle, regular-spin or free-spin states. ResetCheat then clears the one-shot parts and
 * advances or drops the current config.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Slots.Dto;

using Pulse;

using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Cheat
{
    public class CheatComponent : ISlotCheatComponent, IDisposable
    {
        /// <summary>
        /// Keeps its value until SetCheatType is called again; ResetCheat does not clear it, so the
        /// type carries over to later spins.
        /// </summary>
        private SpinCheat _cheatType;
        /// <summary>
        /// Forced grid with one inner list per reel. It is null after ResetCheat, and when it is
        /// null or empty GetSlotCheat sends no reel positions.
        /// </summary>
        private List<List<int>> _reels;
        /// <summary>
        /// Shared by reference through ActiveCustomCheatConfigs, so the popup can read it or swap
        /// it for a new list.
        /// </summary>
        private List<string> _selectedCheats = new List<string>();
        /// <summary>
        /// Index of the config sent with the next spin. ElementAtOrDefault yields null when this
        /// index is past the end, for example when the list is empty.
        /// </summary>
        private int _currentPickableCustomConfig;
        /// <summary>
        /// When set, GetSlotCheat forces the bonus, free-spin and scatter flags off and sends only
        /// the command, reels and config.
        /// </summary>
        private string _customCheatCommand;
        private ServiceContainer _container;
        private SlotAnalytics _slotAnalytics;
        private CheatPopup _cheatPopup;
        private CheatStore _cheatStore;
        /// <summary>
        /// Read once in InitDependencies, so later changes to the user's flag are not seen.
        /// </summary>
        private bool _isCheatUser;
        private IUserInfoHolder _userInfoHolder;

        public CheatComponent()
        {
        }

        public void InitDependencies(ServiceContainer container)
        {
            _container = container;
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _cheatStore = container.GetService<CheatStore>();
            _reels = new List<List<int>>();
            _selectedCheats = new List<string>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _isCheatUser = _userInfoHolder.User.CheatUser.Value;
        }

        /// <summary>
        /// When true, ResetCheat rotates through the queued configs; when false, it removes the
        /// config that was just used.
        /// </summary>
        public bool RepeatableCustomConfig { get; set; }

        /// <summary>
        /// The setter replaces the list outright; the popup's long press uses it to clear the
        /// selection.
        /// </summary>
        public List<string> ActiveCustomCheatConfigs
        {
            get => _selectedCheats;
            set => _selectedCheats = value;
        }

        public void ShowCheatPanel()
        {
            if (!_isCheatUser)
            {
                return;
            }

            // The popup is built on first request and reused afterwards; Dispose releases it.
            if (_cheatPopup == null)
                _cheatPopup = new CheatPopup(_container, _container.GetService<ISlotContentManagerProvider>().GetRootContentManager(), "scene.scene");

            _cheatPopup.ShowCheatPanel();
        }

        public void ApplyCheat()
        {
            // The store returns null until a grid has been saved; in that case the current reels
            // are left as they are.
            var localReel = _cheatStore.GetDebugState();
            if (localReel != null)
            {
                SetCheatReels(localReel);
            }
        }

        /// <summary>
        /// For example, type Bonus with no command gives Bonus true and the other two flags false.
        /// With command "credit", all three flags are false and Command is "credit". With queued
        /// configs [a, b] and index 1, CustomConfig is "b".
        /// </summary>
        public SlotCheat GetSlotCheat()
        {
            if (string.IsNullOrWhiteSpace(_customCheatCommand))
            {
                return new SlotCheat
                {
                    Bonus = _cheatType == SpinCheat.Bonus,
                    FreeSpins = _cheatType == SpinCheat.FreeSpins,
                    Scatter = _cheatType == SpinCheat.Scatter,
                    ReelsPositions = _reels != null && _reels.Any() ? _reels.Select(ints => ints.Select(i => (int?)i).ToList()).ToList() : null,
                    CustomConfig = _selectedCheats.ElementAtOrDefault(_currentPickableCustomConfig)
                };
            }

            return new SlotCheat
            {
                Bonus = false,
                FreeSpins = false,
                Scatter = false,
                Command = _customCheatCommand,
                ReelsPositions = _reels != null && _reels.Any() ? _reels.Select(ints => ints.Select(i => (int?)i).ToList()).ToList() : null,
                CustomConfig = _selectedCheats.ElementAtOrDefault(_currentPickableCustomConfig)
            };
        }

        public void DoSpin()
        {
            var spinController = _container.GetService<SpinViewController>();
            var stateMachineProvider = _container.GetService<IGameStateMachineProvider>();
            var stateMachine = stateMachineProvider.GameStateMachine;

            // First throws if no state is active.
            var currentState = stateMachine.RootState.GetActiveStates().First();
            if (spinController != null)
            {
                // A spin is refused while a fake response is current or while the machine is in
                // any other state, such as a bonus. Only a spin the controller actually starts is
                // tracked.
                if (!stateMachine.CurrentResponse.IsFakeResponse && (currentState == stateMachine.Idle || currentState == stateMachine.RegularSpins ||
                                                                     currentState == stateMachine.FreeSpins))
                {
                    if (spinController.DoSpin())
                    {
                        _slotAnalytics.Track("SwipeSpin", 1);
                    }
                }
            }
        }

        public void SetCustomCheatConfig(string customConfig)
        {
            // Duplicates are allowed. Resetting the index means the next spin sends the first
            // queued config.
            _selectedCheats.Add(customConfig);
            _currentPickableCustomConfig = 0;
        }

        public void SetCustomCheatCommand(string command)
        {
            _customCheatCommand = command;
        }

        /// <summary>
        /// Runs after a spin: the reels and command apply to one spin only.
        /// </summary>
        public void ResetCheat()
        {
            _reels = null;
            _customCheatCommand = null;
            if (RepeatableCustomConfig)
            {
                // Wraps the index. For example, with 3 configs, index 2 becomes 3, which exceeds
                // 2, so it returns to 0.
                _currentPickableCustomConfig++;
                if (_currentPickableCustomConfig > _selectedCheats.Count - 1)
                    _currentPickableCustomConfig = 0;
            }
            else
            {
                // With an empty queue there is nothing to drop, and RemoveAt would throw.
                if (!_selectedCheats.Any()) return;
                // Sets the index to 0, then removes that first entry, so the next config moves to
                // the front.
                _selectedCheats.RemoveAt(_currentPickableCustomConfig = 0);
            }
        }

        /// <summary>
        /// Scales any id of 100 or more down by 100 (e.g. 305 becomes 3). Each reel is walked
        /// over its own length.
        /// </summary>
        public void FixLongIcons()
        {
            // Expects _reels to be set; SetCheatReels assigns it just before calling this.
            for (var i = 0; i < _reels.Count; i++)
            {
                for (var j = 0; j < _reels[i].Count; j++)
                {
                    var icon = _reels[i][j];
                    if (icon >= 100)
                    {
                        // Integer division, so for example 250 becomes 2.
                        _reels[i][j] = icon / 100;
                    }
                }
            }
        }

        public void SetCheatReels(List<List<int>> reels)
        {
            // The list is kept by reference and rewritten in place. The caller's list, including
            // the grid CheatStore hands to ApplyCheat, sees the scaled ids too.
            _reels = reels;
            FixLongIcons();
        }

        public void SetCheatType(SpinCheat cheatType)
        {
            _cheatType = cheatType;
        }

        public void Dispose()
        {
            _cheatPopup?.Dispose();
        }
    }
}

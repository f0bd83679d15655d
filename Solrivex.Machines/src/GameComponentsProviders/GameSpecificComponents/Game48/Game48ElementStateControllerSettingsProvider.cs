/*
 * Configures which visual states the table, reel background, reel animation and coin elements
 * receive as the game state machine changes state. It also hides or restores the coin while slot
 * popups are open. A flag set when Stop is entered and cleared when Accelerate is entering keeps
 * the coin from reappearing mid-spin, and the popup handlers and two entries share that flag
 * through the show and hide condition delegates. During free spins, both hiding and showing are
 * suppressed unless FreeSpinsInfo.Event is "finished".
 */
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;
using Pulse;
using Pulse.Events;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    class Game48ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private List<ElementControllingEntry> _stateControllerEntries;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public List<ElementControllingEntry> StateControllerEntries => _stateControllerEntries = _stateControllerEntries ?? CreateEntries();

        private Dictionary<string, ItemGameStateDelay> _entryStatesDelays;
        /// <summary>
        /// CreateStateDelays returns null, so this property yields null and its factory runs again
        /// on every read.
        /// </summary>
        public Dictionary<string, ItemGameStateDelay> EntryStatesDelays => _entryStatesDelays = _entryStatesDelays ?? CreateStateDelays();

        /// <summary>
        /// True from Stop entered until the next Accelerate entering. Only the show condition reads
        /// it, so the coin is not restored between Accelerate and the following Stop.
        /// </summary>
        private bool _canShowCoin;

        public Game48ElementStateControllerSettingsProvider(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _gameStateMachine.Stop.Entered += () => _canShowCoin = true;
            _gameStateMachine.Accelerate.Entering += () => _canShowCoin = false;

            var slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();
            // Popup handling is wired only when both the coordinator service and a "coin" node
            // with a state machine exist; otherwise only the entries drive the coin.
            if (slotPopupCoordinator != null)
            {
                var coinNode = container.GetService<ISlotGame>().GameNode.FindById(@"coin");
                if (coinNode != null && coinNode.StateMachine != null)
                {
                    slotPopupCoordinator.PopupShown += (popupId, slotPopupView) =>
                    {
                        if (GetHideCoinCondition().Invoke())
                        {
                            coinNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                        }
                    };
                    slotPopupCoordinator.PopupHidden += (popupId, slotPopupView) =>
                    {
                        // Restoring uses the stricter show condition. If a popup closes after
                        // Accelerate has started, _canShowCoin is false and the coin stays hidden
                        // until the "animation" entry restores it.
                        if (GetShowCoinCondition().Invoke())
                        {
                            coinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    };
                }
            }
        }

        private List<ElementControllingEntry> CreateEntries()
        {
            // Each entry lists game states, target element ids, two optional state lists and an
            // optional condition. The coin entries for "accelerate" and "animation" are gated by
            // the hide and show conditions, while the "scatter" and free spin entries hide the
            // coin unconditionally.
            return
                new List<ElementControllingEntry>
                {
                    new ElementControllingEntry(
                        new List<string>{@"freeSpinRecovery", @"beginFreeSpinsPopup", @"freeSpin"},
                        new List<string>{@"table", @"reel_bg"},
                        null,
                        new List<string>{@"fs"}, null),
                    new ElementControllingEntry(
                        new List<string>{@"endFreeSpinsPopup"},
                        new List<string>{@"table", @"reel_bg"},
                        new List<string>{@"default"}, null, null),
                    new ElementControllingEntry(
                        new List<string>{@"accelerate"},
                        new List<string>{@"animation" },
                        new List<string>{@"spin" }, null, null),
                    new ElementControllingEntry(
                        new List<string>{"stopping" },
                        new List<string>{@"animation"},
                        null,
                        new List<string>{@"default" }, null),
                    new ElementControllingEntry(
                        new List<string>{"accelerate" },
                        new List<string>{@"coin" },
                        new List<string>{@"hide"},
                        null,
                        GetHideCoinCondition()),
                    new ElementControllingEntry(
                        new List<string>{@"animation"},
                        new List<string>{@"coin" },
                        null,
                        new List<string>{@"default" },
                        GetShowCoinCondition()),
                    new ElementControllingEntry(
                        new List<string>{@"scatter"},
                        new List<string>{@"coin" },
                        new List<string>{@"hide"}, null, null),
                    new ElementControllingEntry(
                        new List<string>{ @"freeSpinRecovery", @"beginFreeSpinsPopup", @"freeSpin"},
                        new List<string>{@"coin" },
                        new List<string>{@"hide"}, null, null),
                };
        }

        private Dictionary<string, ItemGameStateDelay> CreateStateDelays()
        {
            return null;
        }

        private Func<bool> GetShowCoinCondition()
        {
            // Returns a fresh delegate that reads the flag and the response when it is invoked,
            // not when it is created. For example, with _canShowCoin true and FreeSpinsInfo.Event
            // "finished" it yields true, while any other Event value during free spins yields
            // false.
            return (() => _canShowCoin
            && (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"));
        }

        private Func<bool> GetHideCoinCondition()
        {
            // The same free spins test without the flag, so hiding is allowed at any point in the
            // spin cycle.
            return (() => _gameStateMachine.CurrentResponse.FreeSpinsInfo == null || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished");
        }
    }
}

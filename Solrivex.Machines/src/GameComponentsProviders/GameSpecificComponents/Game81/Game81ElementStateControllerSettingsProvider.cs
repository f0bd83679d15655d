/*
 * Supplies rules that switch named display items between states according to the current free-spin
 * response. The entry list is built on the first read of StateControllerEntries and then cached.
 * Each entry pairs game state names with items to hide, two state lists and a condition. The
 * condition is a delegate that reads the state machine's current response each time it is invoked.
 * The state machine is fetched from the container at construction, so its provider must already be
 * registered.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private List<ElementControllingEntry> _stateControllerEntries;
        public List<ElementControllingEntry> StateControllerEntries
        {
            get
            {
                // The list is built once and later reads return the same list. Changing responses
                // are handled by the conditions, not by rebuilding the entries.
                if (_stateControllerEntries == null)
                {
                    _stateControllerEntries = CreateEntries();
                }

                return _stateControllerEntries;
            }
        }

        public Dictionary<string, ItemGameStateDelay> EntryStatesDelays
        {
            get
            {
                // No per-state delays are supplied for this game.
                return null;
            }
        }

        public Game81ElementStateControllerSettingsProvider(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }
        
        private List<ElementControllingEntry> CreateEntries()
        {
            // True while free spins run (any event except "finished") and any group is named
            // "free", even when the current group is a gift group.
            var freeSpinsCondition = new System.Func<bool>(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"  && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x=> x.Name == "free"));
            
            // True while the current group is a gift group and the round has not finished.
            var respinCondition = new System.Func<bool>(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" &&  (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin"  || _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin"));
            
            // True when a gift group has just finished, or when the event is "groupSwitched" and
            // the current group is "free". For example, switching from "freeGiftSpin" back to
            // "free" matches.
            var gameResultCondition = new System.Func<bool>(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin")) || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free")));

            // Every entry below shares these three items.
            var hideControllingItems = new List<string>{ "table", "reel_bg", "logo" };
            
            // Free-spin states use "fs" in the third slot, and the begin popup has "fs" in the
            // fourth. Gift spins have "respin" in the fourth slot. A finished gift round or a
            // switch to free uses "empty". The end popup has no condition and uses "regular" and
            // "default".
            return new List<ElementControllingEntry>
            {
                new ElementControllingEntry(new List<string> {"freeSpinRecovery","freeSpin"}, hideControllingItems, new List<string> {"fs"}, null, freeSpinsCondition, false),
                new ElementControllingEntry(new List<string> { "beginFreeSpinsPopup" }, hideControllingItems, null, new List<string> {"fs"}, freeSpinsCondition),
                
                new ElementControllingEntry(new List<string> {"freeSpin"}, hideControllingItems, null, new List<string> {"respin"}, respinCondition),
                
                new ElementControllingEntry(new List<string> {"freeSpin","endFreeSpinsPopup","ShortWinLines"}, hideControllingItems, new List<string> { "empty" }, null, gameResultCondition),
                new ElementControllingEntry(new List<string> {"endFreeSpinsPopup"}, hideControllingItems, new List<string> { "regular", "default" }, null, null),
            };
        }
    }

}

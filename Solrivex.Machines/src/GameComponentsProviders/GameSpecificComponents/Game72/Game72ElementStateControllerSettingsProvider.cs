/*
 * Supplies the element-state table for this slot: which scene nodes switch state in which
 * game-state-machine states, with optional runtime conditions. The entry list is built once on
 * first read of StateControllerEntries and then cached. Entries for "freeSpinRecovery",
 * "beginFreeSpinsPopup" and "freeSpin" move "table"/"reel_bg", "fs_switcher" and the "slotBorder"
 * nodes into "fs" or "slot_fs_N" states. Entries for "endFreeSpinsPopup" return the same nodes to
 * "default". The variant-specific entries are filtered by delegates that read
 * FreeSpinsInfo.Parameter from the state machine's current response each time they are evaluated,
 * not when the list is built.
 */
using System;
using System.Collections.Generic;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game72
{
    internal class Game72ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
    {
        /// <summary>
        /// Resolved once in the constructor. The condition lambdas capture this field and read its
        /// CurrentResponse only when they run, so they always see the latest spin response.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Lazy cache for StateControllerEntries; null until the first read.
        /// </summary>
        private List<ElementControllingEntry> _stateControllerEntries;
        /// <summary>
        /// Lazy cache for EntryStatesDelays.
        /// </summary>
        private Dictionary<string, ItemGameStateDelay> _entryStatesDelays;

        /// <summary>
        /// Builds the entry list on first access and returns the same list instance on every later
        /// read.
        /// </summary>
        public List<ElementControllingEntry> StateControllerEntries
        {
            get
            {
                if (_stateControllerEntries == null)
                {
                    _stateControllerEntries = CreateEntries();
                }
                return _stateControllerEntries;
            }
        }

        /// <summary>
        /// CreateStateDelays returns null, so the null check stays true, every read calls it again,
        /// and this property yields null.
        /// </summary>
        public Dictionary<string, ItemGameStateDelay> EntryStatesDelays
        {
            get
            {
                if (_entryStatesDelays == null)
                {
                    _entryStatesDelays = CreateStateDelays();
                }
                return _entryStatesDelays;
            }
        }

        /// <summary>
        /// The container must already hold an IGameStateMachineProvider, because its
        /// GameStateMachine is read here.
        /// </summary>
        public Game72ElementStateControllerSettingsProvider(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Entries with a null condition always apply in their states. Conditional entries apply
        /// only for matching Parameter values. For example, Parameter 3 matches only the
        /// "slot_fs_1" switcher entry, and it satisfies the slotBorder_3 and slotBorder_4
        /// conditions but not slotBorder_5. Parameter 2 enables only slotBorder_3, and 4 enables
        /// all three borders. The end-popup border entries reuse the same conditions, so only the
        /// borders that were switched on are reset to "default".
        /// </summary>
        private List<ElementControllingEntry> CreateEntries()
        {
            return new List<ElementControllingEntry>
            {
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"table", "reel_bg"},
                    null,
                    new List<string> {"fs"},
                    null,
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"fs_switcher"},
                    null,
                    new List<string> { "slot_fs_0" },
                    GetFs0Condition(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"fs_switcher"},
                    null,
                    new List<string> { "slot_fs_1" },
                    GetFs1Condition(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"fs_switcher"},
                    null,
                    new List<string> { "slot_fs_2" },
                    GetFs2Condition(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"slotBorder"},
                    null,
                    new List<string> {"fs"},
                    null,
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"slotBorder_3"},
                    null,
                    new List<string> {"fs"},
                    () => GetFs0Condition()() || GetFs1Condition()() || GetFs2Condition()(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"slotBorder_4"},
                    null,
                    new List<string> {"fs"},
                    () => GetFs1Condition()() || GetFs2Condition()(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"},
                    new List<string> {"slotBorder_5"},
                    null,
                    new List<string> {"fs"},
                    () => GetFs2Condition()(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"table", "reel_bg"},
                    new List<string> { "default" },
                    null,
                    null,
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"fs_switcher"},
                    new List<string> { "default" },
                    null,
                    null,
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"slotBorder"},
                    new List<string> {"default"},
                    null,
                    null,
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"slotBorder_3"},
                    new List<string> {"default"},
                    null,
                    () => GetFs0Condition()() || GetFs1Condition()() || GetFs2Condition()(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"slotBorder_4"},
                    new List<string> {"default"},
                    null,
                    () => GetFs1Condition()() || GetFs2Condition()(),
                    false
                ),
                new ElementControllingEntry
                (
                    new List<string>{"endFreeSpinsPopup"},
                    new List<string> {"slotBorder_5"},
                    new List<string> {"default"},
                    null,
                    () => GetFs2Condition()(),
                    false
                )
            };
        }

        private Dictionary<string, ItemGameStateDelay> CreateStateDelays()
        {
            return null;
        }

        /// <summary>
        /// True only when FreeSpinsInfo exists, its Parameter is set, and it equals 2. The
        /// null-conditional check yields false when there is no free-spins info. GetFs1Condition
        /// and GetFs2Condition follow the same pattern for 3 and 4.
        /// </summary>
        private Func<bool> GetFs0Condition()
        {
            return () => _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Parameter != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter == 2;
        }
        
        private Func<bool> GetFs1Condition()
        {
            return () => _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Parameter != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter == 3;
        }
        
        private Func<bool> GetFs2Condition()
        {
            return () => _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Parameter != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter == 4;
        }
    }
}

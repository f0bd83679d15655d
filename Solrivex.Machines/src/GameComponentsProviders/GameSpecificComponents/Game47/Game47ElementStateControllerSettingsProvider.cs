/*
 * Supplies element state controller settings for game47, with entries that switch reel_bg and
 * table items across the free-spin and scatter states. Several entries are gated by conditions
 * that read the state machine's current spin response. The constructor takes the state machine
 * from the container, the entries list is built on first read and cached, and EntryStatesDelays is
 * always null.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;
using ReelEngine.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game47
{
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    /// <summary>
    /// 2 bell additional symbol settings.
    /// </summary>
    public class Game47ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
    {
        /// <summary>
        /// Kept so the conditions built in CreateEntries can read CurrentResponse whenever they are
        /// evaluated, long after construction.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private List<ElementControllingEntry> _stateControllerEntries;

        /// <inheritdoc/>
        public List<ElementControllingEntry> StateControllerEntries
        {
            get
            {
                if (_stateControllerEntries == null)
                {
                    // CreateEntries never returns null, so this runs once per instance.
                    _stateControllerEntries = CreateEntries();
                }

                return _stateControllerEntries;
            }
        }

        /// <inheritdoc/>
        public Dictionary<string, ItemGameStateDelay> EntryStatesDelays => null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">ServiceContainer</param>
        public Game47ElementStateControllerSettingsProvider(ServiceContainer container)
        {
            // The container must supply an IGameStateMachineProvider. Its machine is read once
            // here and kept.
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Only the last two entries pass true in the async column, and only the last one gives a
        /// per-item value, 800 for fs_down.
        /// </summary>
        private List<ElementControllingEntry> CreateEntries()
        {
            // Each lambda reads CurrentResponse when it is called, so the condition reflects the
            // spin at the moment of the state change.
            var isFSExist = new System.Func<bool>(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                                                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished");

            // The two conditions are opposites when FreeSpinsInfo is set: an Event of "finished"
            // makes this true and isFSExist false, and any other Event does the reverse. With no
            // FreeSpinsInfo, both are false.
            var isFSFinished = new System.Func<bool>(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                                                           _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished");

            // The comment below lists the ElementControllingEntry constructor arguments in order;
            // null leaves that argument unset.
            return new List<ElementControllingEntry>
            {
                //StateNames exceptions,ElementsType,ItemNames,ItemNames exceptions,condition to change state,async change state,delay per state
                new ElementControllingEntry(new List<string> {"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"}, new List<string> {"reel_bg"}, null, new List<string> { "fs" }, null),
                new ElementControllingEntry(new List<string> { "endFreeSpinsPopup" }, new List<string> { "reel_bg" }, new List<string> {"default"}, null, null),

                new ElementControllingEntry(new List<string> {"freeSpinRecovery"}, new List<string> {"table"}, null, new List<string> { "hide" }, isFSExist),
                new ElementControllingEntry(new List<string> {"scatter"}, new List<string> {"table"}, new List<string> { "logo_up" }, null, null),
                new ElementControllingEntry(new List<string> {"endFreeSpinsPopup"}, new List<string> {"table"}, new List<string> {"logo_down"}, null, isFSFinished, true),
                new ElementControllingEntry(new List<string> {"waitRequest"}, new List<string> {"table"}, null, new List<string> { "fs_down", "fs_up" }, isFSExist, true, new Dictionary<string, int> {{"fs_down", 800}})
            };
        }
    }
}

/*
 * Supplies element state controller settings for game16. The controlling entries are a fixed list
 * for the table, reel_bg and heads_ctrl elements across the free-spin states. They are built on
 * first read and cached, and the delays dictionary is always null.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game16
{
    internal class Game16ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
    {
        /// <summary>
        /// Null until StateControllerEntries is first read. After that, every caller gets the same
        /// list instance, so changes made through it persist.
        /// </summary>
        private List<ElementControllingEntry> _stateControllerEntries;
        private Dictionary<string, ItemGameStateDelay> _entryStatesDelays;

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

        private List<ElementControllingEntry> CreateEntries()
        {
            // On endFreeSpinsPopup, table and reel_bg take "default" while heads_ctrl takes
            // "regular", so they need separate entries. None of the three entries sets a
            // condition.
            return new List<ElementControllingEntry>
            {
                //StateNames exceptions,ElementsType,ItemNames,ItemNames exceptions,condition to change state,async change state,delay per state
                new ElementControllingEntry(new List<string> {"freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin"}, new List<string> {"table", "reel_bg", "heads_ctrl"}, null, new List<string> { "fs" }, null),
                new ElementControllingEntry(new List<string> { "endFreeSpinsPopup" }, new List<string> { "table", "reel_bg" }, new List<string> { "default" }, null, null),

                new ElementControllingEntry(new List<string> { "endFreeSpinsPopup" }, new List<string> { "heads_ctrl" }, new List<string> { "regular" }, null, null)
            };
        }

        /// <summary>
        /// No per-state delays are set for this game; the getter calls this on every read because
        /// the result stays null.
        /// </summary>
        private Dictionary<string, ItemGameStateDelay> CreateStateDelays()
        {
            return null;
        }
    }
}

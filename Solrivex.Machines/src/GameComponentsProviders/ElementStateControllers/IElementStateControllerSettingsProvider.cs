/*
 * Supplies the element state controller entries and a map of state delays keyed by string.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers {
    public interface IElementStateControllerSettingsProvider {
        List<ElementControllingEntry> StateControllerEntries { get; }
        Dictionary<string, ItemGameStateDelay> EntryStatesDelays { get; }
    }
}

/*
 * Game 150 icon transforms for the hot zone. They cover a given map from int key to replacement
 * symbol, and fixed transforms: everything into lows, lows into highs, everything into random
 * icons.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature
{
    public interface IGame150HotZoneIconsFeature
    {
        /// <summary>
        /// Each entry pairs an int key with the symbol that should replace it.
        /// </summary>
        AbstractAction TransformIcons(IDictionary<int, ReplaceSymbol> transformIcons);
        AbstractAction HotZoneFreeSpinsShowFeature();
        AbstractAction TransformAllIntoLows();
        AbstractAction TransformLowsIntoHighs();
        AbstractAction TransformAllIntoRandomIcons();
    }
}

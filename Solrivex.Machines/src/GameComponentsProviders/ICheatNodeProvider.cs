/*
 * Supplies a list of CheatNode entries.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Cheat;

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    interface ICheatNodeProvider {
        List<CheatNode> GetCheatNodes();
    }
}

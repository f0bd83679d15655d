/*
 * Maps integer keys to progressive step counts, keyed by symbol.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    public interface IProgressiveBonusDependencyProvider {
        Dictionary<int, int> SymbolProgressiveStepsCount { get; }
    }
}

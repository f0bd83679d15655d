/*
 * Exposes a map from symbols to their progressive step counts for the progressive bonus. The
 * dictionary passed in is stored by reference, so later changes to it show through here.
 */
using System.Collections.Generic;
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ProgressiveBonusDependencyProvider : IProgressiveBonusDependencyProvider
    {
        #region fields

        public Dictionary<int, int> SymbolProgressiveStepsCount { get; private set; }

        #endregion
        #region constructor

        public ProgressiveBonusDependencyProvider(Dictionary<int, int> symbolProgressiveStepsCount)
        {
            this.SymbolProgressiveStepsCount = symbolProgressiveStepsCount;
        }

        #endregion
    }
}

/*
 * Holds one collect group: nullable collect positions, nullable replacement icon ids, a collect
 * count and a symbol id, all set once in the constructor.
 */
using System.Collections.Generic;


namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest
{
    public class CollectionWithIconReplaceGroup
    {
        public List<int?> CollectPositions { get; }
        public List<int?> ReplaceIconIds { get; }
        public int CollectCount { get; }
        public int SymbolId { get; }

        public CollectionWithIconReplaceGroup(List<int?> collectPositions, List<int?> replaceIconIds, int collectCount, int symbolId)
        {
            CollectPositions = collectPositions;
            ReplaceIconIds = replaceIconIds;
            CollectCount = collectCount;
            SymbolId = symbolId;
        }
    }
}

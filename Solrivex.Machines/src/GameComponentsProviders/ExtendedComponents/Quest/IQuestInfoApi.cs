/*
 * Reports quest state: the collections from the current spin, the current and next quest info,
 * icon-replacement collection info, and flags for completion and pending collections.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest
{
    public interface IQuestInfoApi
    {
        IEnumerable<QuestCollection> GetCurrentSpinCollections();
        QuestInfoGroup GetCurrentQuestInfo();
        QuestInfoGroup GetNextQuestInfo();
        CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo();
        bool IsQuestCompleted { get; }
        bool HasPendingCollections { get; }
    }
}

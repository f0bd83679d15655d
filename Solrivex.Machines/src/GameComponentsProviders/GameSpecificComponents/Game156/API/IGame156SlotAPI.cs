/*
 * Game 156 slot API that extends the slot and quest-info APIs with upgrade info lists, random
 * prize groups and the wild multiplier group.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API
{
    public interface IGame156SlotAPI : ISlotApiProvider, IQuestInfoApi
    {
        List<Game156UpgradeInfo> GetUpgradeInfo();
        
        List<Game156RandomPrizeGroup> GetRandomPrizeInfo();
        
        Game156WildMultiplierGroup GetWildMultipliers();
    }
}

/*
 * Extends ISlotApiProvider with Game159 queries: a base top-reel snapshot, a post-collapse
 * snapshot and the slot size.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public interface IGame159SlotAPI : ISlotApiProvider
    {
        Game159TopReelInfo GetBaseTopReelInfo();
        Game159TopReelInfo GetCollapseTopReelInfo();

        Game159SlotSizeInfo GetSlotSize();
    }
}

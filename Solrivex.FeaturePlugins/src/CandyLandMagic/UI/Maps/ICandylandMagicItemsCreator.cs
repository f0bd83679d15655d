/*
 * Creates item views for one map index and a given count, and gift views for a given count.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public interface ICandylandMagicItemsCreator
    {
        List<CandylandMagicItemView> CreateItems(int mapIndex, int itemsCount);
        List<CandylandMagicGiftView> CreateGifts(int giftsCount);
    }
}

/*
 * Builds item views for a map index and count, and gift views for a count.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    using Pulse.Scene;

    public interface IXmasMagicItemsCreator
    {
        List<XmasMagicItemView> CreateItems(int mapIndex, int itemsCount);

        List<XmasMagicGiftView> CreateGifts(int giftsCount);
    }
}

/*
 * Returns lists of item views and gift views through GetHoldersItems and GetHoldersGifts.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public interface ICandylandMagicItemsGetter
    {
        List<CandylandMagicItemView> GetHoldersItems();

        List<CandylandMagicGiftView> GetHoldersGifts();
    }
}

/*
 * Returns the holders' item views and gift views as lists.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    public interface IXmasMagicItemsGetter
    {
        List<XmasMagicItemView> GetHoldersItems();

        List<XmasMagicGiftView> GetHoldersGifts();
    }
}

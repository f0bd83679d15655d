/*
 * Looks up a single item view or gift view by index.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    public interface IXmasMagicItemsSelector
    {
        XmasMagicItemView GetItemByIndex(int index);

        XmasMagicGiftView GetGiftByIndex(int index);
    }
}

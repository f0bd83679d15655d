/*
 * Looks up a single item view or gift view by its integer index.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public interface ICandylandMagicItemsSelector
    {
        CandylandMagicItemView GetItemByIndex(int index);

        CandylandMagicGiftView GetGiftByIndex(int index);
    }
}

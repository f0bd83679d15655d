/*
 * Creates the scene node for an item at a given map and item index, or for a gift box at an index.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.ViewFactory
{
    public interface ICandylandMagicViewFactory
    {
        Node CreateItem(int mapIndex, int itemIndex);
        Node CreateGiftBox(int itemIndex);
    }
}

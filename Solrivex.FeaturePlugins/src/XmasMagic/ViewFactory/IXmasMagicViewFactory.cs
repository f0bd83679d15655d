/*
 * Creates the scene node for one item on a map, or for one gift box, by index.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ViewFactory
{
    using Pulse.Scene;

    public interface IXmasMagicViewFactory
    {
        Node CreateItem(int mapIndex, int itemIndex);

        Node CreateGiftBox(int itemIndex);
    }
}

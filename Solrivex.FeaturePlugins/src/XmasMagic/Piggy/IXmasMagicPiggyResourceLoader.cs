/*
 * Starts a custom scene load, reports whether that scene exists, and creates named nodes from it
 * as a caller-chosen Node type.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    using Pulse.Scene;

    public interface IXmasMagicPiggyResourceLoader
    {
        TNode CreateCustomScene<TNode>(string itemName) where TNode : Node;

        void StartLoading();

        bool CustomSceneExists();
    }
}

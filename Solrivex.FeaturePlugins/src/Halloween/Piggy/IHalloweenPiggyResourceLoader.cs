/*
 * Contract to start loading, check that a custom scene exists, and create Node-derived instances
 * by item name.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
        public interface IHalloweenPiggyResourceLoader
        {
            TNode CreateCustomScene<TNode>(string itemName) where TNode : Node;
            void StartLoading();
            bool CustomSceneExists();
        }
}

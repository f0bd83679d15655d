/*
 * Declares a resource loader that builds scenes by item name, generic over Node subtypes, with
 * StartLoading and a CustomSceneExists check.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services {
    public interface IEndlessOfferResourceLoader {
        TNode CreateCustomScene<TNode>(string itemName) where TNode : Node;
        Node CreateCustomCollectibleScene(string itemName);
        void StartLoading();
        bool CustomSceneExists();
    }
}

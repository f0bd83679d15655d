/*
 * Declares a piggy resource loader with the same scene, loading and check members as the endless
 * offer loader, minus the collectible scene.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services {
    public interface IFantasticRacePiggyResourceLoader {
        TNode CreateCustomScene<TNode>(string itemName) where TNode : Node;
        void StartLoading();
        bool CustomSceneExists();
    }
}

/*
 * Builds a Game176 feature state provider from a feature type string; each provider turns a
 * collapsing group into an action through OnFeature.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Factory
{
    public interface IGame176FeatureStateProviderFactory
    {
        IGame176FeatureStateProvider CreateInstance(string featureType);
    }
}

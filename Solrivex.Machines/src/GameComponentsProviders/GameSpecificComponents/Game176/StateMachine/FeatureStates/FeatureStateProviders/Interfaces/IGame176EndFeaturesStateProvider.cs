/*
 * Plural counterpart of the single end-feature provider: maps an InternalCollapsingSpecGroup to an
 * action when the features end.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    public interface IGame176EndFeaturesStateProvider
    {
        AbstractAction OnEndFeatures(InternalCollapsingSpecGroup collapsingSpecGroup);
    }
}

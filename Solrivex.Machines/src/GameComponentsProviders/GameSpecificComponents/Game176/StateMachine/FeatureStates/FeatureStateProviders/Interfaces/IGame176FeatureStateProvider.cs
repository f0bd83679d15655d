/*
 * Game176 per-feature step: turns an InternalCollapsingSpecGroup into an action. Instances come
 * from the feature state provider factory.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    public interface IGame176FeatureStateProvider
    {
        AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup);
    }
}

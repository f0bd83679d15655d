/*
 * Game176 end-of-feature step: maps an InternalCollapsingSpecGroup to an action. It is the
 * singular counterpart of OnEndFeatures.
 */
using Pulse.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    public interface IGame176EndFeatureStateProvider
    {
        AbstractAction OnEndFeature(InternalCollapsingSpecGroup collapsingSpecGroup);
    }
}

/*
 * One parameterless action method for each Game176 feature state: six for the single and triple
 * features, plus two end states.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates
{
    public interface IGame176StateMachineFeatureStatesProvider
    {
        AbstractAction OnExtraWilds();
        AbstractAction OnRemoveLow();
        AbstractAction OnPicsSwap();
        AbstractAction OnTripleExtraWild();
        AbstractAction OnTripleRemoveLow();
        AbstractAction OnTriplePicsSwap();
        AbstractAction OnEndFeature();
        AbstractAction OnEndFeatures();
    }
}

/*
 * Hooks the feature states provider into the Game176 state machine when constructed. Each feature
 * and end state gets an extra step appended to its existing enter action. That step asks the
 * provider for an action when the state is entered.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates {
    public class Game176StateMachineFeatureStatesProviderController {
        private readonly Game176ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IGame176StateMachineFeatureStatesProvider _featureStatesProvider;

        public Game176StateMachineFeatureStatesProviderController(ServiceContainer serviceContainer) {
            // The `as` cast gives null unless the registered state machine is a
            // Game176ExtendedGameStateMachine, which is the type whose public feature state fields
            // are read below.
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine as Game176ExtendedGameStateMachine<ISpinResponse>;
            _featureStatesProvider = serviceContainer.GetService<IGame176StateMachineFeatureStatesProvider>();
            // Subscriptions are made once, here; each further call to CreateSubscriptions would
            // append another copy of every handler.
            CreateSubscriptions();
        }

        private void CreateSubscriptions() {
            CreateSubscription(_gameStateMachine.FeatureExtraWilds, _featureStatesProvider.OnExtraWilds);
            CreateSubscription(_gameStateMachine.FeatureRemoveLow, _featureStatesProvider.OnRemoveLow);
            CreateSubscription(_gameStateMachine.FeaturePicsSwap, _featureStatesProvider.OnPicsSwap);
            CreateSubscription(_gameStateMachine.FeatureTripleExtraWilds, _featureStatesProvider.OnTripleExtraWild);
            CreateSubscription(_gameStateMachine.FeatureTripleRemoveLow, _featureStatesProvider.OnTripleRemoveLow);
            CreateSubscription(_gameStateMachine.FeatureTriplePicsSwap, _featureStatesProvider.OnTriplePicsSwap);
            CreateSubscription(_gameStateMachine.EndFeature, _featureStatesProvider.OnEndFeature);
            CreateSubscription(_gameStateMachine.EndFeatures, _featureStatesProvider.OnEndFeatures);
        }

        private void CreateSubscription(ResponseState state, System.Func<AbstractAction> handler) {
            // The previous EnterAction is kept as the first part of the sequence, so existing
            // enter behaviour runs before the handler's action. The handler is not called here; it
            // is passed to a LazyAction as a delegate.
            state.EnterAction = new SequenceAction(state.EnterAction, new LazyAction(handler));
        }
    }
}

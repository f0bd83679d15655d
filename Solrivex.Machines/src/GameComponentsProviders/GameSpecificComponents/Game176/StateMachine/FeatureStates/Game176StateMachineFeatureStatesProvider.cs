/*
 * Turns each Game176 feature state callback into an action built from the response the state
 * machine holds at call time. The six feature callbacks each read the response's AdditionalData as
 * an InternalCollapsingSpecGroup. Each then asks the factory for a provider keyed by the current
 * round's Type and returns that provider's OnFeature action. The two end callbacks pass the same
 * group to their own end providers. Both properties are evaluated again on every access, so the
 * factory is called once per callback and always sees the current response.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Factory;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates {
    public class Game176StateMachineFeatureStatesProvider : IGame176StateMachineFeatureStatesProvider {
        private readonly IGame176FeatureStateProviderFactory _providerFactory;
        private readonly IGame176EndFeatureStateProvider _endFeatureStateProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Read again on every access; the `as` cast yields null when AdditionalData holds some
        /// other type.
        /// </summary>
        private InternalCollapsingSpecGroup CurrentCollapsingSpecGroup => _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
        /// <summary>
        /// The factory key is the round Type string, for example "Feature_extraWildsWild", the same
        /// text the state machine's transitions match before entering a feature state.
        /// </summary>
        private IGame176FeatureStateProvider FeatureStateProvider => _providerFactory.CreateInstance(CurrentCollapsingSpecGroup.CurrentRound.Type);
        private readonly IGame176EndFeaturesStateProvider _endFeaturesStateProvider;

        public Game176StateMachineFeatureStatesProvider(ServiceContainer serviceContainer) {
            _providerFactory = serviceContainer.GetService<IGame176FeatureStateProviderFactory>();
            _endFeatureStateProvider = serviceContainer.GetService<IGame176EndFeatureStateProvider>();
            _endFeaturesStateProvider = serviceContainer.GetService<IGame176EndFeaturesStateProvider>();
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// All six feature callbacks have the same body, so which provider runs depends only on the
        /// current round's Type, not on which callback fired.
        /// </summary>
        public AbstractAction OnExtraWilds() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnRemoveLow() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnPicsSwap() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnTripleExtraWild() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnTripleRemoveLow() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnTriplePicsSwap() {
            return FeatureStateProvider.OnFeature(CurrentCollapsingSpecGroup);
        }

        /// <summary>
        /// A single feature's end is handled apart from the end of the whole feature sequence,
        /// which goes through OnEndFeatures with the same group.
        /// </summary>
        public AbstractAction OnEndFeature() {
            return _endFeatureStateProvider.OnEndFeature(CurrentCollapsingSpecGroup);
        }

        public AbstractAction OnEndFeatures() {
            return _endFeaturesStateProvider.OnEndFeatures(CurrentCollapsingSpecGroup);
        }
    }
}

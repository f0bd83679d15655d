/*
 * Adds a feature flow to the base slot state machine: nine extra states, plus transitions that
 * route a collapsing response through one or more features. Stop or EndCollapseState leads to
 * BeginFeature when the group still has rounds and the current round type starts with "Feature_".
 * BeginFeature picks one of six feature states by exact round type, and each feature state moves
 * to EndFeature with no condition. From EndFeature the machine goes back to a collapse, to another
 * feature, or to EndFeatures once the group's counter reaches its round count. EndFeatures then
 * leaves through the usual free spin, animation, bonus and final transitions. States are created
 * in СreateResponseStates before CreateTransitions links them, and both overrides call the base
 * first so base states such as Stop exist.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Fsm;
using ReelEngine;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameStateMachine.Transitions;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine {
    public class Game176ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse>
        where TResponse : ISpinResponse {
        /// <summary>
        /// The states are public fields so the feature states controller can append enter actions
        /// to them.
        /// </summary>
        public ResponseState BeginFeature;
        public ResponseState EndFeature;
        public ResponseState FeatureRemoveLow;
        public ResponseState FeaturePicsSwap;
        public ResponseState FeatureExtraWilds;
        public ResponseState FeatureTripleExtraWilds;
        public ResponseState FeatureTriplePicsSwap;
        public ResponseState FeatureTripleRemoveLow;
        public ResponseState EndFeatures;

        public Game176ExtendedGameStateMachine( ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider, IConnectionMonitor connectionMonitor, 
            List<string> shortWinLinesGroupNames ) : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames) {
        }

        protected override void СreateResponseStates() {
            base.СreateResponseStates();
            BeginFeature = CreateState("BeginFeature");
            EndFeature = CreateState("EndFeature");
            FeatureRemoveLow = CreateState("FeatureRemoveLow");
            FeaturePicsSwap = CreateState("FeaturePicsSwap");
            FeatureExtraWilds = CreateState("FeatureExtraWilds");
            FeatureTripleExtraWilds = CreateState("FeatureTripleExtraWilds");
            FeatureTriplePicsSwap = CreateState("FeatureTriplePicsSwap");
            FeatureTripleRemoveLow = CreateState("FeatureTripleRemoveLow");
            EndFeatures = CreateState("EndFeatures");
        }
        
        protected override void CreateTransitions() {
            base.CreateTransitions();
            CreateBasicFeatureTransitions();
            CreateFeatureTransitions();
            CreateTripleFeatureTransitions();
        }

        private void CreateFeatureTransitions() {
            CreateSingleFeatureTransitions(FeatureExtraWilds, "Feature_extraWildsWild");
            CreateSingleFeatureTransitions(FeaturePicsSwap, "Feature_picsSwapWild");
            CreateSingleFeatureTransitions(FeatureRemoveLow, "Feature_removeLowWild");
        }
        
        private void CreateTripleFeatureTransitions() {
            CreateSingleFeatureTransitions(FeatureTripleExtraWilds, "Feature_tripleFeature_extraWildsWild");
            CreateSingleFeatureTransitions(FeatureTriplePicsSwap, "Feature_tripleFeature_picsSwapWild");
            CreateSingleFeatureTransitions(FeatureTripleRemoveLow, "Feature_tripleFeature_removeLowWild");
        }

        private void CreateBasicFeatureTransitions() {
            CreateExitingTransitions(EndFeatures);
            // Both Stop and EndCollapseState can lead into the feature flow, so a feature can
            // start right after a spin or after a collapse ends.
            CreateTransition(Stop, BeginFeature, (t, r) => new ToBeginFeature<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, BeginFeature, (t, r) => new ToBeginFeature<TResponse>(t, RootState, r));
            // Lets the machine go from the end of a feature back into a collapse; the test for
            // this move lives in EndCollapseToBeginCollapse.
            CreateTransition(EndFeature, BeginCollapseState, (t, r) => new EndCollapseToBeginCollapse<TResponse>(t, RootState, r));
            CreateTransition(EndFeature, BeginFeature, (t, r) => new ToBeginFeature<TResponse>(t, RootState, r));
            CreateTransition(EndFeature, BeginFeature, (t, r) => new ToBeginFeature<TResponse>(t, RootState, r));
            // Leaving EndFeature for EndFeatures needs CollapsingCounter to equal Groups.Count,
            // the same check used from EndCollapseState below.
            CreateTransition(EndFeature, EndFeatures, (t, r) => new ToEndFeatures<TResponse>(t, RootState, r));
            CreateTransition(EndCollapseState, EndFeatures, (t, r) => new ToEndFeatures<TResponse>(t, RootState, r));
        }

        /// <summary>
        /// Gives a state the same exits a stopped spin has: free spin start, several animation
        /// routes each with its own response test, final, and bonus. It is public so it can be
        /// applied to other states as well.
        /// </summary>
        public void CreateExitingTransitions( ResponseState from ) {
            CreateTransition(from, BeginFreeSpins, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToBeginFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToRegularSpin<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToFreeSpins<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToEndFreeSpin<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
            CreateTransition(from, Animation, (s, r) => new StopToBeginScatter<TResponse>(s, RootState, r));
            CreateTransition(from, Final, (s, r) => new StopToFinal<TResponse>(s, RootState, r));
            CreateTransition(from, BeginBonus, (s, r) => new StopToBeginBonus<TResponse>(s, RootState, r));
        }

        /// <summary>
        /// Each feature state gets one way in from BeginFeature, keyed on its feature name, and one
        /// unconditional way out to EndFeature.
        /// </summary>
        private void CreateSingleFeatureTransitions(ResponseState to, string featureName) {
            CreateTransition(BeginFeature, to, (t, r) => new BeginFeatureToSpecificFeature<TResponse>(featureName, t, RootState, r));
            CreateTransition(to, EndFeature, (t, r) => new SpecificFeatureToEndFeature<TResponse>(t, RootState, r));
        }
    }
}

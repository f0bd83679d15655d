/*
 * Holds the response tests for the feature transitions, all read from the
 * InternalCollapsingSpecGroup in the response's AdditionalData. Rounds remain while
 * CollapsingCounter differs from Groups.Count. Take Groups.Count 3, counter 1 and round type
 * "Feature_picsSwapWild". Then ToBeginFeature passes, the BeginFeatureToSpecificFeature built for
 * "Feature_picsSwapWild" passes, and ToEndFeatures fails. With the counter at 3, only
 * ToEndFeatures passes. SpecificFeatureToEndFeature accepts any response.
 */
using System;
using ReelEngine;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.Transitions {
    public class BeginFeatureToSpecificFeature<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse {
        private readonly string _featureTypeName;

        public BeginFeatureToSpecificFeature(string featureTypeName, AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder) {
            _featureTypeName = featureTypeName;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re) {
            var group = re.Response.AdditionalData as InternalCollapsingSpecGroup;
            // The && checks short-circuit, so a missing group or an empty Groups list returns
            // false before CurrentRound is read. The round type must match the stored feature name
            // exactly.
            return group != null && group.Groups.Count > 0 && group.CollapsingCounter != group.Groups.Count && group.CurrentRound.Type == _featureTypeName;
        }
    }

    public class ToBeginFeature<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse {
        public ToBeginFeature( AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder ) : base(sourceState, rootState, responseHolder) {
        }

        protected override bool ResponseEventTest( ResponseEvent<TResponse> re ) {
            var group = re.Response.AdditionalData as InternalCollapsingSpecGroup;
            // A prefix match on "Feature_" accepts every feature type, single or triple, so the
            // choice between them is left to the BeginFeature transitions.
            return group != null && group.Groups.Count > 0 && group.CollapsingCounter != group.Groups.Count && group.CurrentRound.Type.StartsWith("Feature_");
        }
    }

    public class SpecificFeatureToEndFeature<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse {
        public SpecificFeatureToEndFeature( AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder ) : base(sourceState, rootState, responseHolder) {
        }

        /// <summary>
        /// Always true, so a feature state can leave for EndFeature on any response event.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re) {
            return true;
        }
    }

    public class ToEndFeatures<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse {
        public ToEndFeatures( AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder ) : base(sourceState, rootState, responseHolder) {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re) {
            var group = re.Response.AdditionalData as InternalCollapsingSpecGroup;
            // True only when the group is non-empty and its counter has reached the round count,
            // the reverse of the unfinished check in the two begin tests above.
            return group != null && group.Groups.Count > 0 && group.CollapsingCounter == group.Groups.Count;
        }
    }
}

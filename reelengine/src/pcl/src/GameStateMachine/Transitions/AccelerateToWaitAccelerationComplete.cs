/*
 * Transition that fires on a response event whose response carries a respin group with rounds
 * still to play.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class AccelerateToWaitAccelerationComplete<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public AccelerateToWaitAccelerationComplete(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalRespinSpecGroup;
            // An empty group list fails the test; with 2 groups, counters 0 and 1 pass and counter
            // 2 fails.
            return group != null && 0 < group.Groups.Count && group.RespinCounter < group.Groups.Count;
        }
    }
}

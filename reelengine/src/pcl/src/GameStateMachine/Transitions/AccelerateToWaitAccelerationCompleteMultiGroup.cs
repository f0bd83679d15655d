/*
 * Transition that fires on a response event whose response carries a multi-spin group with rounds
 * still left to play.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class AccelerateToWaitAccelerationCompleteMultiGroup<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public AccelerateToWaitAccelerationCompleteMultiGroup(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // Null or empty Groups fail the test; with 3 groups, SpinCounter 2 passes and 3 fails,
            // which is the count at which the multigroup free-spin transitions match instead.
            return group != null && group.Groups != null && 0 < group.Groups.Count && group.SpinCounter < group.Groups.Count;
        }
    }
}

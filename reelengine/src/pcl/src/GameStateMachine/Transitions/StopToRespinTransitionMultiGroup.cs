/*
 * Lets a stop lead straight into the next multi-spin round. This happens only for a multi-spin
 * group whose spins have started and which still has rounds.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StopToRespinTransitionMultiGroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToRespinTransitionMultiGroup(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // Uses the same test as RespinToBeginRespinTransitionMultiGroup. With 2 groups,
            // counter 1 matches and counter 2 does not.
            return group != null && group.Groups != null && group.SpinsStarted 
                   && group.SpinCounter < group.Groups.Count;
        }
    }
}

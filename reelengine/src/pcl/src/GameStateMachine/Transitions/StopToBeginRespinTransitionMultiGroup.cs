/*
 * Moves from the stop state into the start of a multi-spin sequence when the response carries a
 * multi-spin group with rounds left.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StopToBeginRespinTransitionMultiGroup<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToBeginRespinTransitionMultiGroup(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// Unlike the plain respin version, this ignores the started flag and only checks that
        /// rounds remain.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalMultiSpinGroup;
            // SpinsStarted is not checked, so with 2 groups a counter of 0 matches before the
            // spins begin. An empty list never matches, because 0 is not below 0.
            return group != null && group.Groups != null && group.SpinCounter < group.Groups.Count;
        }
    }
}

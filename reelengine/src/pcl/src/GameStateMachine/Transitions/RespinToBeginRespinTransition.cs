/*
 * Restarts a respin round when the respin group in the response has already begun and still has
 * rounds left.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class RespinToBeginRespinTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public RespinToBeginRespinTransition(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// Matches the same condition as StopToRespinTransition.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalRespinSpecGroup;
            // Both the started flag and a remaining round are needed. With 2 groups and the flag
            // set, counter 1 matches and counter 2 ends the respins. A group that has not started
            // never matches.
            return group != null && group.RespinStarted && group.RespinCounter < group.Groups.Count;
        }
    }
}

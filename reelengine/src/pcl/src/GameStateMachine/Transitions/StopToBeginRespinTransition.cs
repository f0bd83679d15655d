/*
 * Transition that fires when a response carries a respin group whose respins have not started yet.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StopToBeginRespinTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToBeginRespinTransition(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            var group = re.Response.AdditionalData as InternalRespinSpecGroup;
            // Round counts are not checked here. StopToRespinTransition requires RespinStarted to
            // be true, so the two never both match the same group.
            return group != null && !group.RespinStarted;
        }
    }
}

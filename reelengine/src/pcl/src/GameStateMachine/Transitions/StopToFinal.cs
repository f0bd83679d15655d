/*
 * Transition that fires for a fake response carrying a critical error level.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StopToFinal<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToFinal(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Both conditions are required: a real response with a critical error, or a fake one
            // at any other level, does not match.
            return re.Response.IsFakeResponse && re.Response.ErrorLevel == ErrorLevel.Critical;
        }
    }
}

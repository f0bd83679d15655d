/*
 * Transition taken when a gamble request event reports success.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StartGambleToScatter<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StartGambleToScatter(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            GambleRequestEvent gameEvent = e as GambleRequestEvent;
            // Other event types return false; together with StartGambleToRegularSpins, each
            // GambleRequestEvent matches exactly one of the two, since Success is either true or
            // false.
            if (gameEvent != null)
            {
                return gameEvent.Success;
            }

            return false;
        }
    }
}

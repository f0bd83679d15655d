/*
 * Transition taken when a gamble request event reports failure.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StartGambleToRegularSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StartGambleToRegularSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            // Any event that is not a GambleRequestEvent fails the test. It pairs with
            // StartGambleToScatter, which takes the successful case.
            GambleRequestEvent gameEvent = e as GambleRequestEvent;
            if (gameEvent != null)
            {
                return !gameEvent.Success;
            }

            return false;
        }
    }
}

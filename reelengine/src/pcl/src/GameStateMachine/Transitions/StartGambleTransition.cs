/*
 * Transition that fires on any StartGambleRequestEvent, whatever its contents.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace reelengine.pcl.src.GameStateMachine.Transitions
{
    public class StartGambleTransition<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StartGambleTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            base.EventTest(e);
            var result = false;
            // Only the event type is checked, and the result is false for every other event,
            // whatever the base test returned.
            if (e is StartGambleRequestEvent)
            {
                result = true;
            }

            return result;
        }
    }
}

/*
 * Returns from the bonus to regular spins when a resumed response is neither a scatter nor a free
 * spin and the base repost test passes.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToRegularSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToRegularSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                return base.EventTest(e) && !re.Response.IsScatter && !re.Response.IsFreeSpins;
            }
            // Other event types get the base result without these checks.
            return base.EventTest(e);
        }
    }   
}

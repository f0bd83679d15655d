/*
 * Leaves the bonus for the scatter sequence when a resumed response is a scatter and the base
 * repost test passes.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToBeginScatter<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToBeginScatter(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                return base.EventTest(e) && re.Response.IsScatter;
            }
            // Events other than a ResumeEvent of this response type skip the scatter check and use
            // the base test only.
            return base.EventTest(e);
        }
    }
}

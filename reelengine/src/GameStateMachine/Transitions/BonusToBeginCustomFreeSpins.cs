/*
 * Repost transition that leaves the bonus for the start of free spins of any group name, when a
 * resumed response has no scatter and its free-spin event is "started" or "added".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // FreeSpinsInfo is checked for null first and && short-circuits, so a response
                // without free-spin info is rejected before Event is read.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added");
            }
            return base.EventTest(e);
        }
    }
}

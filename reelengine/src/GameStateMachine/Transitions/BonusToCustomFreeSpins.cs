/*
 * Moves from the bonus straight into free spins of any group name when a resumed, non-scatter
 * response carries free-spin info whose current group has a count above zero.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // The event string is not read here; a count of 0 fails, so an exhausted group
                // never passes.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0;
            }
            return base.EventTest(e);
        }
    }
}

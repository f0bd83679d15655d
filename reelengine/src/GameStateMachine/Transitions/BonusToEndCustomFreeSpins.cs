/*
 * Leaves the bonus for the end of free spins of any group name when a resumed, non-scatter
 * response reports the free-spin event "finished".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToEndCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToEndCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // The event must equal "finished" exactly, by ordinal case-sensitive comparison,
                // and a null FreeSpinsInfo fails before it is read.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                    && re.Response.FreeSpinsInfo.Event == "finished";
            }
            return base.EventTest(e);
        }
    }
}

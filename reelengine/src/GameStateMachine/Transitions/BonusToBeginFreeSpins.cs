/*
 * Begin-free-spins test restricted to the "free" and "purchased" groups: a resumed, non-scatter
 * response passes when its current group has one of those names and its free-spin event is
 * "started" or "added".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToBeginFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToBeginFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // Example: group "free" with event "added" passes; group "free" with event
                // "finished" fails.
                return base.EventTest(re) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased") 
                       && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added");
            }
            // Other event types fall back to the base test.
            return base.EventTest(e);
        }
    }
}

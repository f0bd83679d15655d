/*
 * End-of-free-spins test limited to the "free" and "purchased" groups: a resumed, non-scatter
 * response passes when its group has one of those names and its event is "finished".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToEndFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToEndFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // Example: group "purchased" with event "finished" passes; a group with any other
                // name is rejected here even when finished.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased") 
                       && re.Response.FreeSpinsInfo.Event == "finished";
            }
            return base.EventTest(e);
        }
    }
}

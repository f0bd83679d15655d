/*
 * Returns from the bonus to regular spins when a resumed, non-scatter response is a free spin
 * whose current group is present but has a count of exactly zero.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToRegularSpinsWithFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusToRegularSpinsWithFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) 
        : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // Complements the free-spins continuation tests: there a positive Count continues
                // free spins, here Count 0 goes back to regular spins.
                return base.EventTest(e) && !re.Response.IsScatter 
                    && re.Response.IsFreeSpins && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup != null 
                    && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count == 0;
            }
            return base.EventTest(e);
        }
    }   
}

/*
 * Narrows the base resume test so that recovery moves into the bonus only when the resumed
 * response is a bonus.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusRecoveryToBonus<TResponse> : ResumeTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusRecoveryToBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if (e is ResumeEvent<TResponse> re)
                return base.EventTest(re) && re.Response.IsBonus;
            // Events that are not a ResumeEvent of this response type get the base result
            // unchanged.
            return base.EventTest(e);
        }
    }
}

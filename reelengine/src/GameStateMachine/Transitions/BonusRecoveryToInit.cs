/*
 * Counterpart of BonusRecoveryToBonus: a resumed response that is not a bonus sends recovery back
 * to init, provided the base resume test also passes.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusRecoveryToInit<TResponse> : ResumeTransition<TResponse> where TResponse : ISpinResponse
    {
        public BonusRecoveryToInit(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            if (e is ResumeEvent<TResponse> re)
                return base.EventTest(re) && !re.Response.IsBonus;
            // Non-resume events are judged by the base test alone.
            return base.EventTest(e);
        }
    }
}

/*
 * Transition test that passes for a bonus response that is not also free spins; unlike
 * Game122StopToBeginBonus it does not check the error level, so critical responses can pass.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class Game99InitToBonusRecovery<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse

    {
        public Game99InitToBonusRecovery(AbstractState sourceState, ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {

        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.IsBonus && !re.Response.IsFreeSpins;
        }
    }
}

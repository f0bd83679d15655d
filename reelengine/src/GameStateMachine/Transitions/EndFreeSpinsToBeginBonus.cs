/*
 * After free spins end, moves to the bonus when the response is a bonus and its error level is not
 * critical.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class EndFreeSpinsToBeginBonus<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public EndFreeSpinsToBeginBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // A critical error blocks the move even for a bonus response.
            return  re.Response.IsBonus && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

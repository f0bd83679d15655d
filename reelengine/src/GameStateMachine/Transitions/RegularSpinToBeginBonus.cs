/*
 * From a regular spin, begins the bonus when the response is a bonus, is not a free spin and has
 * no critical error.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class RegularSpinToBeginBonus<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public RegularSpinToBeginBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // A bonus won during free spins is rejected here; EndFreeSpinsToBeginBonus tests bonus
            // and error level without the free-spin check.
            return  !re.Response.IsFreeSpins && re.Response.IsBonus && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

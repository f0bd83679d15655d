/*
 * From init, goes idle when the response has no bonus, no scatter and no free-spin info at all.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class InitToIdle<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public InitToIdle(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Any free-spin info, even one whose group count is 0, keeps this test from passing.
            return  !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo == null;
        }
    }
}

/*
 * From init, enters free-spin recovery for a group of any name when the response has free-spin
 * info whose current group has a count above zero and is neither a bonus nor a scatter.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class InitToCustomFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public InitToCustomFreeSpinsRecovery(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Bonus and scatter responses are excluded here; InitToBonusRecovery and InitToScatter
            // accept those.
            return re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event != "started" ||
            re.Response.FreeSpinsInfo.Event != "added") && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
            && !re.Response.IsBonus && !re.Response.IsScatter;
        }
    }
}

/*
 * From init, resumes free spins of the "free" or "purchased" group when the response carries
 * free-spin info for that group with a count above zero and is neither a bonus nor a scatter.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class InitToFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public InitToFreeSpinsRecovery(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // FreeSpinsInfo is checked for null first, so a null value fails without touching the
            // group. Example: group "free", Count 4, no bonus and no scatter passes.
            return re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event != "started" ||
            re.Response.FreeSpinsInfo.Event != "added") && 
            (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" 
             || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")  
             && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
             && !re.Response.IsBonus && !re.Response.IsScatter;
        }
    }
}

/*
 * During free-spin recovery, goes on to make a request when the response has a "madRespin" special
 * symbol group and free-spin info named "freeFrozen".
 */
using System.Linq;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class FreespinRecoveryToMakeRequest<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public FreespinRecoveryToMakeRequest(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Both the group list and FreeSpinsInfo are checked for null before use; Equals on
            // Type is an ordinal, case-sensitive comparison.
            return  re.Response.SpecialSymbolGroups != null 
                    && re.Response.SpecialSymbolGroups.Any(x => x.Type.Equals("madRespin"))
                    && re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Name == "freeFrozen";
        }
    }
}

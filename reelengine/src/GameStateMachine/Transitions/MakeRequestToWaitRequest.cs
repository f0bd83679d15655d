/*
 * Moves from making a request to waiting on a further request when a response with a "madRespin"
 * group and no scatter info either has no free-spin info or has free-spin info named "freeRespin".
 */
using System.Linq;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class MakeRequestToWaitRequest<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public MakeRequestToWaitRequest(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// Both branches share the scatter and madRespin checks and differ only in the free-spin
        /// info. Example: "freeFrozen" with a madRespin group fails here, while
        /// MakeRequestToAccelerate accepts it.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // A null SpecialSymbolGroups list is treated as having no "madRespin" group.
            return (re.Response.FreeSpinsInfo == null &&
               re.Response.ScatterInfo == null && re.Response.SpecialSymbolGroups != null && re.Response.SpecialSymbolGroups.Any(x => x.Type.Equals("madRespin"))) ||
               (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Name == "freeRespin"
               && re.Response.ScatterInfo == null
               && re.Response.SpecialSymbolGroups != null
               && re.Response.SpecialSymbolGroups.Any(x => x.Type.Equals("madRespin")));
        }
    }
}

/*
 * Configurable free-spin recovery from init: accepted group names are the caller's list plus
 * "purchased", the group must have a count above zero, and the response must be neither a bonus
 * nor a scatter.
 */
using System.Collections.Generic;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;
using System.Linq;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class InitToFreeSpinsRecoveryWithTypes<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Group names accepted besides "purchased"; an empty list leaves only "purchased".
        /// </summary>
        List<string> _types;

        public InitToFreeSpinsRecoveryWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types) 
        : base(sourceState, rootState, responseHolder) 
        {
            _types = types;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Example: types ["gold"], group "gold" with Count 2 passes; the same response with
            // IsScatter set fails.
            return re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event != "started" ||
            re.Response.FreeSpinsInfo.Event != "added") && 
            (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x)
             || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")  
             && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
             && !re.Response.IsBonus && !re.Response.IsScatter;
        }
    }
}

/*
 * Configurable form of the free-spins continuation: a resumed, non-scatter response passes when
 * its current group is named in the supplied list or is "purchased" and has a count above zero.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class BonusToFreeSpinsWithTypes<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Caller-supplied group names; Any over an empty list is false, which leaves only
        /// "purchased" accepted.
        /// </summary>
        List<string> _types;

        public BonusToFreeSpinsWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types) 
        : base(sourceState, rootState, responseHolder) 
        {
            _types = types;
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // Example: types ["super"], group "super" with Count 3 passes; the same group with
                // Count 0 fails.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x) || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased") 
                       && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0;
            }
            return base.EventTest(e);
        }
    }
}

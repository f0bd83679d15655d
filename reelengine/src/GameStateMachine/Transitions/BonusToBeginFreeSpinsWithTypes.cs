/*
 * Configurable form of the begin-free-spins test: the accepted group names are the caller's list
 * plus "purchased", which passes whatever the list holds.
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
    public class BonusToBeginFreeSpinsWithTypes<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Group names accepted besides "purchased"; the list is held by reference, so later
        /// changes made by the caller change the test.
        /// </summary>
        List<string> _types;

        public BonusToBeginFreeSpinsWithTypes(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> types) 
        : base(sourceState, rootState, responseHolder)
        {
            _types = types;
        }

        public override bool EventTest(Event e)
        {
            if(e is ResumeEvent<TResponse> re)
            {
                // With types ["super"], a resumed non-scatter response in group "super" with event
                // "started" passes; an empty list leaves only "purchased" accepted.
                return base.EventTest(e) && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null 
                       && (_types.Any(x => re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == x) || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased") 
                       && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added");
            }
            return base.EventTest(e);
        }
    }
}

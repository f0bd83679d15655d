/*
 * Reposts the response event that moves the state machine from its stop state into regular spins,
 * but only when the response is an ordinary one. The base transition does the reposting, and this
 * type supplies only the test that decides whether it fires. Group names given at construction can
 * narrow the test further.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    public class Game128StopToRegularSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// A null list turns the group filter off, so only the response flags decide.
        /// </summary>
        private List<string> _groupNames;


        public Game128StopToRegularSpin(AbstractState sourceState,
            ExclusiveState rootState,
            ResponseHolder<TResponse> responseHolder,
            List<string> groupNames) : base(sourceState, rootState, responseHolder)
        {
            _groupNames = groupNames;

        }


        /// <summary>
        /// Passes only for a response that is not a bonus, not a scatter, has no free-spins info
        /// and no critical error. When group names exist and the holder's current response has
        /// groups, at least one group type must be in the list.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return
                !re.Response.IsBonus && !re.Response.IsScatter && (_groupNames == null ||
                                                                   ResponseHolder.CurrentResponse.SpecialSymbolGroups ==
                                                                   null || ResponseHolder.CurrentResponse.SpecialSymbolGroups
                                                                       .Any(g => _groupNames.Contains(g.Type))) && re.Response.FreeSpinsInfo == null &&
                re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

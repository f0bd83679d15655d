/*
 * Decides whether a state-machine transition fires on a spin response event, passing it through
 * the base repost transition. It fires only when the event's response is neither bonus nor
 * scatter, carries no free-spins info, and is not at critical error level. It also requires the
 * held current response to contain a special symbol group whose type is one of the configured
 * group names.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class Game166SpecConditionStopToRegularSpin<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        private List<string> _groupNames;

        public Game166SpecConditionStopToRegularSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder,
                                                     List<string> groupNames) : base(sourceState, rootState, responseHolder)
        {
            _groupNames = groupNames;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // The group test reads ResponseHolder.CurrentResponse, not re.Response. A null name
            // list or null group list makes the whole test false, and so does an empty list.
            return !re.Response.IsBonus && !re.Response.IsScatter &&
                   (_groupNames != null && ResponseHolder.CurrentResponse.SpecialSymbolGroups != null && ResponseHolder.CurrentResponse.SpecialSymbolGroups.Any(g => _groupNames.Contains(g.Type)))
                   && re.Response.FreeSpinsInfo == null
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

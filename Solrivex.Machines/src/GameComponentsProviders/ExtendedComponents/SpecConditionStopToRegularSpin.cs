/*
 * Decides whether a repost-event transition fires for a response event. It passes only when the
 * incoming response is not bonus, not scatter, carries no free spins info and has no critical
 * error, and the held current response has a special symbol group whose Type is in the configured
 * names. A null name list never passes.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class SpecConditionStopToRegularSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private List<string> _groupNames;

        public SpecConditionStopToRegularSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> groupNames)
            : base(sourceState, rootState, responseHolder)
        {
            _groupNames = groupNames;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return (!re.Response.IsBonus
                && !re.Response.IsScatter
                && _groupNames != null && 
                this.ResponseHolder.CurrentResponse.SpecialSymbolGroups != null &&
                this.ResponseHolder.CurrentResponse.SpecialSymbolGroups.Any(g => _groupNames.Contains(g.Type)) &&
                    re.Response.FreeSpinsInfo == null 
                    && re.Response.ErrorLevel != ErrorLevel.Critical);
        }
    }
}

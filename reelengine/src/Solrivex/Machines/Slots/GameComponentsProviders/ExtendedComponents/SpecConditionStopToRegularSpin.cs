/*
 * Tests each incoming spin response for a state machine transition that applies only when special
 * symbols of the configured group types are present.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class SpecConditionStopToRegularSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        private List<string> _groupNames;

        public SpecConditionStopToRegularSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> groupNames) : base(sourceState, rootState, responseHolder)
        {
            _groupNames = groupNames;
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // The response must carry no bonus, no scatter, no free spins and no critical error,
            // while the symbol groups are read from ResponseHolder.CurrentResponse. The null
            // checks come first so that Any is never called on a null list; null group names make
            // the test fail.
            return !re.Response.IsBonus &&
                   !re.Response.IsScatter &&
                   _groupNames != null &&
                   ResponseHolder.CurrentResponse.SpecialSymbolGroups != null &&
                   ResponseHolder.CurrentResponse.SpecialSymbolGroups.Any(g => _groupNames.Contains(g.Type)) &&
                   re.Response.FreeSpinsInfo == null &&
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Decides whether a spin response may follow the transition from animation to a regular spin.
 * ResponseEventTest accepts the response only when it is not a bonus or scatter, has no free-spins
 * info, is not at critical error level, and GetSpecGroupsOnSweetZone keeps none of its
 * "SymbolPrice" groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    public class Game127AnimationToRegularSpin<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {

        public Game127AnimationToRegularSpin(AbstractState sourceState,
            ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) :
            base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Null-conditional: when the response has no special groups, spec is null, and the
            // filter then returns an empty list.
            var spec = re.Response.SpecialSymbolGroups?.Where(arg => arg.Type == "SymbolPrice")?.ToList();
            var priceSpec = GetSpecGroupsOnSweetZone(spec);
            return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo == null && (priceSpec == null || !priceSpec.Any()) && re.Response.ErrorLevel != ErrorLevel.Critical;
        }

        private List<SpecialSymbolGroup> GetSpecGroupsOnSweetZone(List<SpecialSymbolGroup> specs)
        {
            var result = new List<SpecialSymbolGroup>();
            if (specs == null || !specs.Any()) return result;
            
            foreach (var spec in specs)
            {
                if (spec.Positions == null) continue;
                // The first position divided by 5 gives its row: 7 gives 1 and is kept, 12 gives 2
                // and is not, and an empty position list yields 0.
                var position = spec.Positions.FirstOrDefault() / 5;
                // While the current response is a free-spins response with event "started", every
                // group that has positions is kept, whatever its row.
                if (position == 1 || CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    result.Add(spec);
                }
            }
            return result;
        }
    }
}

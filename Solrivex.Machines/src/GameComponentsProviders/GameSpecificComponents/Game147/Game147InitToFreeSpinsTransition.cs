/*
 * Holds two repost-event transitions, each deciding in ResponseEventTest whether a spin response
 * fires it. The first needs free-spins info and no scatter, allowing bonus responses only when its
 * flag is set; the second needs every configured special-symbol group matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147
{
	public class Game147InitToFreeSpinsRecovery<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// When true, bonus responses can pass the test; defaults to false.
        /// </summary>
        private readonly bool _isCanTriggeredByBonus;

        public Game147InitToFreeSpinsRecovery(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, bool isCanTriggeredByBonus = false)
            : base(sourceState, rootState, responseHolder)
        { _isCanTriggeredByBonus = isCanTriggeredByBonus; }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return re.Response.FreeSpinsInfo != null &&
                   (re.Response.FreeSpinsInfo.Event != "started" || re.Response.FreeSpinsInfo.Event != "added") &&
                    (_isCanTriggeredByBonus || !re.Response.IsBonus) &&
                    !re.Response.IsScatter;
        }
    }
    public class Game147SpecGroupCheckTransition<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        /// <summary>
        /// Maps a required group Type to its allowed SubTypes; a null array accepts any SubType.
        /// </summary>
        private readonly Dictionary<string, string[]> _specGroups;

        public Game147SpecGroupCheckTransition(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, Dictionary<string, string[]> specGroups) 
            : base(sourceState, rootState, responseHolder)
        {
            _specGroups = specGroups;
        }

        /// <summary>
        /// Each key needs a matching group in CurrentResponse: {"wild": null, "coin": ["gold"]}
        /// needs any wild group plus a coin group with SubType "gold". An empty dictionary passes
        /// whenever any group exists.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return CurrentResponse.SpecialSymbolGroups != null &&
                   CurrentResponse.SpecialSymbolGroups.Any() &&
                   _specGroups.All(arg => CurrentResponse.SpecialSymbolGroups.Any(group => group.Type == arg.Key && (arg.Value == null || arg.Value.Contains(group.SubType))));
        }
    }
}

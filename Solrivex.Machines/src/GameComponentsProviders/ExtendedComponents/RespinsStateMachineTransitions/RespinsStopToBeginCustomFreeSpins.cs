/*
 * Transition test that passes a response which is neither bonus, scatter nor a critical error and
 * carries FreeSpinsInfo whose event is "started", "added" or "groupSwitched" to a group named in
 * the list.
 */
using System.Collections.Generic;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.RespinsStateMachineTransitions
{
    public class RespinsStopToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        private readonly List<string> _respinsName;
        public RespinsStopToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> respinsName) : base(sourceState, rootState, responseHolder)
        {
            _respinsName = respinsName;
        }

        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            // The nesting filters only "groupSwitched" by name; a "started" or "added" event for a
            // group not in the list still passes.
            return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null && 
                   (re.Response.FreeSpinsInfo.Event == "started" ||
                   (re.Response.FreeSpinsInfo.Event == "added" ||
                   (re.Response.FreeSpinsInfo.Event == "groupSwitched"
                    && _respinsName.Contains(re.Response.FreeSpinsInfo.Name)))) &&
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Transition test that passes a response which is neither bonus, scatter nor a critical error, and
 * which meets one of two cases. Either it leaves an unfinished free spins run, meaning the
 * previous response was in free spins with an event other than "finished" and the current one is
 * not, or it reports "groupSwitched" to a group named in the list given at construction.
 */
using System.Collections.Generic;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.RespinsStateMachineTransitions
{
    public class RespinsEndFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        private readonly List<string> _freeSpins;
        public RespinsEndFreeSpinsToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> freeSpins) : base(sourceState, rootState, responseHolder)
        {
            _freeSpins = freeSpins;
        }

        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            // A null previous response rules out the first case, and a null FreeSpinsInfo on the
            // current response rules out the second.
            return !re.Response.IsBonus && !re.Response.IsScatter
                   && ((ResponseHolder.PreviousResponse != null &&
                        ResponseHolder.PreviousResponse.IsFreeSpins &&
                        ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" &&
                        !re.Response.IsFreeSpins) || 
                       (re.Response.FreeSpinsInfo != null &&
                        re.Response.FreeSpinsInfo.Event == "groupSwitched" && _freeSpins.Contains(re.Response.FreeSpinsInfo.Name)))
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

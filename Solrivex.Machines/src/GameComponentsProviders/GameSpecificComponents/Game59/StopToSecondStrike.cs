/*
 * Repost transition that passes any response with at least one win line; a null or empty WinLines
 * list fails.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    class StopToSecondStrike <TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToSecondStrike(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // The null check runs first, so Count is never read on a null list.
            return re.Response.WinLines != null && re.Response.WinLines.Count > 0; 
        }
    }
}

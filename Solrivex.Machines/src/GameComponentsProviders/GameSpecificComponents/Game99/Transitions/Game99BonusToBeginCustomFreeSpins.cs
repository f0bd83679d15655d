/*
 * Guards a transition so that a response event passes only when the base test passes, the response
 * is not a scatter, and free spins have "started" or been "added" under any name except "free".
 * Events that are not response events fall back to the base test alone.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99BonusToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99BonusToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            var te = e as ResponseEvent<TResponse>;
            if (te != null)
            {
                // Example: Name "freeSpinsMermaidMap" with Event "added" and no scatter passes.
                // Name "free" always fails here, and it is the one name Game99BonusToFreeSpins
                // requires.
                return base.EventTest(e) &&
                       !te.Response.IsScatter &&
                       te.Response.FreeSpinsInfo != null &&
                       (te.Response.FreeSpinsInfo.Event == "started" || te.Response.FreeSpinsInfo.Event == "added") &&
                       te.Response.FreeSpinsInfo.Name != "free";
            }

            return base.EventTest(e);
        }
    }
}

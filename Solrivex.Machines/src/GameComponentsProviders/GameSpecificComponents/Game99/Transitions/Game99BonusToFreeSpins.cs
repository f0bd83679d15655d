/*
 * Guards a transition so that a response event passes when the base test passes and the response
 * carries "free" free spins with a non-empty current group. The Event value is not checked, so
 * "started", "added" or any other event qualifies.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99BonusToFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99BonusToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            var te = e as ResponseEvent<TResponse>;
            if (te != null)
            {
                // CurrentFreeSpinsGroup is read without a null check, so a response named "free"
                // must carry that group, or this test throws.
                return base.EventTest(e) &&
                    (te.Response.FreeSpinsInfo != null &&
                    te.Response.FreeSpinsInfo.Name == "free" &&
                    te.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0);
            }

            return base.EventTest(e);
        }
    }
}

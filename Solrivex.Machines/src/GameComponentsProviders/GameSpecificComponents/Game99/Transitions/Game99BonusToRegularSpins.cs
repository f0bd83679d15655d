/*
 * Guards a transition back to regular spins. The test has two branches, chosen by whether the
 * response carries free-spin info, and events that are not response events use the base test
 * alone.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99BonusToRegularSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99BonusToRegularSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        public override bool EventTest(Event e)
        {
            var te = e as ResponseEvent<TResponse>;
            if (te != null)
            {
                // With free-spin info, only a "finished" event passes, even on a scatter. Without
                // it, the response must be neither a scatter nor free spins, for example a plain
                // win after a bonus.
                if (te.Response.FreeSpinsInfo != null)
                {
                    return base.EventTest(e) &&
                           (te.Response.FreeSpinsInfo != null &&
                           te.Response.FreeSpinsInfo.Event == "finished");
                }
                return (base.EventTest(e) &&
                        !te.Response.IsScatter &&
                        !te.Response.IsFreeSpins);
            }

            return base.EventTest(e);
        }
    }
}

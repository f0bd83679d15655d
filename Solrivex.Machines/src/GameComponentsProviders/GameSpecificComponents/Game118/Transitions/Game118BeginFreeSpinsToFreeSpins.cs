/*
 * Decides whether a response moves the machine from the begin-free-spins state into free spins. It
 * first rejects any response with an enabled re-buy payment option. Otherwise it accepts a
 * non-critical response whose current free spins group is "free" and whose event is "started" or
 * "added".
 */
using JetBrains.Annotations;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions
{
    internal class Game118BeginFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game118BeginFreeSpinsToFreeSpins([NotNull] AbstractState sourceState, [NotNull] ExclusiveState rootState, [NotNull] ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            var innerResponse = re.Response;
            // Each link is null-checked in turn, so a missing re-buy block or payment option, or
            // an unset Enabled, falls through to the free-spins check instead of blocking it.
            if (innerResponse.FreeSpinReBuyInfo != null
                && innerResponse.FreeSpinReBuyInfo.PaymentOption != null
                && innerResponse.FreeSpinReBuyInfo.PaymentOption.Enabled.HasValue
                && innerResponse.FreeSpinReBuyInfo.PaymentOption.Enabled.Value)
            {
                return false;
            }

            return re.Response.FreeSpinsInfo != null
                   && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free"
                   && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added")
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Supplies the response test that the state machine uses for its BonusActivation to FreeSpins
 * transition, built on the base reposting transition.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using Pulse.Fsm;
    using ReelEngine;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using ReelEngine.GameStateMachine.Transitions.Infra;
    using ReelEngine.NetAPI;

    public class BonusActivationToRespin<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public BonusActivationToRespin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// Only a non-error response that starts free spins moves BonusActivation into FreeSpins.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Only Critical is rejected, so responses with lower error levels still pass.
            // Short-circuiting means FreeSpinsInfo is read only when IsFreeSpins is true.
            return re.Response.ErrorLevel != ErrorLevel.Critical
                   && re.Response.IsFreeSpins && re.Response.FreeSpinsInfo.Event == "started";
        }
    }
}

/*
 * Accepts the response that ends a free or purchased free-spins round. It must not be a bonus,
 * scatter or fake response, must not be critical, and must carry a free spins event of "finished".
 */
using JetBrains.Annotations;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118.Transitions
{
    public class StopToEndFreeSpinWithCustomChecks<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public StopToEndFreeSpinWithCustomChecks([NotNull] AbstractState sourceState, [NotNull] ExclusiveState rootState, [NotNull] ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            return !re.Response.IsBonus
                   && !re.Response.IsScatter
                   && !re.Response.IsFakeResponse
                   && (ResponseHolder.PreviousResponse == null || !ResponseHolder.PreviousResponse.IsFreeSpins || ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" || re.Response.IsFreeSpins)
                   && re.Response.FreeSpinsInfo != null
                   && re.Response.FreeSpinsInfo.Event == "finished"
                   && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased")
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Tests a reposted response to decide whether the animation state moves on to short win lines. It
 * uses both the current response and the previous one kept by the response holder.
 */
using Pulse.Fsm;

using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81AnimationToShortWinLines<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game81AnimationToShortWinLines(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Bonus and scatter responses always fail. Otherwise the test passes when any of these
            // holds: the previous response was not a finished free-spins round, the current
            // response is a free spin, or free spins finished in a gift group. The critical-error
            // check belongs only to that last clause.
            return !re.Response.IsBonus && !re.Response.IsScatter && ((!ResponseHolder.PreviousResponse.IsFreeSpins || ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished") || re.Response.IsFreeSpins || (re.Response.FreeSpinsInfo != null && re.Response.FreeSpinsInfo.Event == "finished" && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin")) && re.Response.ErrorLevel != ErrorLevel.Critical);
        }
    }
}

/*
 * Decides whether a spin response, reposted while in the animation state, should lead into the
 * start of gift spins.
 */
using Pulse.Fsm;

using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    public class Game81AnimationToBeginFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game81AnimationToBeginFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Passes only when free-spin info exists and its event is "freeGiftStarted", "started"
            // or "restore". The current group must be "baseGiftSpin" or "freeGiftSpin" with a
            // count above zero, and the response must be neither bonus nor scatter. For example,
            // "started" on "baseGiftSpin" with count 3 passes, while count 0 or a null count
            // fails.
            return re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event == "freeGiftStarted" || re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "restore") && (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" || re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeGiftSpin") &&  re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0 && !re.Response.IsBonus && !re.Response.IsScatter;
        }
    }
}

/*
 * Guards the transition from Init straight into FreeSpins. ResponseEventTest accepts a response
 * only if it carries free-spins info whose current group is named baseGiftSpin and has a positive
 * count, and the response is neither a bonus nor a scatter; anything else yields false.
 */
using Pulse.Fsm;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
	public class Game81InitToFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game81InitToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // With null FreeSpinsInfo the test falls through to false, so the current group is
            // never read without it. Example: group baseGiftSpin with count 2, no bonus and no
            // scatter gives true; the same group with count 0 gives false.
            if (re.Response.FreeSpinsInfo != null)
                if (re.Response.FreeSpinsInfo.Event != "started" || re.Response.FreeSpinsInfo.Event != "added")

                        if (re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "baseGiftSpin" && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
                        && !re.Response.IsBonus && !re.Response.IsScatter)
                            return true;

            return false;
        }
    }
}

/*
 * Accepts a response event only when its free-spin info reports a "groupSwitched" event for the
 * "freeSpinsMermaidMap" group. Every other name or event, and a response without free-spin info,
 * yields false.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99ShortWinLinesToEndFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game99ShortWinLinesToEndFreeSpins(AbstractState sourceState, ExclusiveState rootState, 
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            if (re.Response.FreeSpinsInfo != null)
            {
                // Example: Name "free" with Event "groupSwitched" fails here, while it is the case
                // Game99ReBuyFreeSpinsPopupToFreeSpins accepts.
                if (re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    return true;
                }
            }

            return false;
        }
    }
}

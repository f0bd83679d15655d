/*
 * Accepts a response event only when its free-spin info reports a "groupSwitched" event for the
 * "free" group. Error level, bonus and scatter flags are not examined, and a response without
 * free-spin info is rejected.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99ReBuyFreeSpinsPopupToFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game99ReBuyFreeSpinsPopupToFreeSpins(AbstractState sourceState, ExclusiveState rootState, 
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            if (re.Response.FreeSpinsInfo != null)
            {
                // Example: Name "free" with Event "started" fails, and "freeSpinsMermaidMap" with
                // "groupSwitched" fails too.
                if (re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "free")
                {
                    return true;
                }
            }

            return false;
        }
    }
}

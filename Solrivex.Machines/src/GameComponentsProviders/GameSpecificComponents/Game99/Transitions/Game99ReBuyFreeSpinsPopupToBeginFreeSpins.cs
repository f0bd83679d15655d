/*
 * Accepts a response event only when it has free-spin info and its error level is not Critical. It
 * must then be one of two shapes: "free" or "purchased" spins that "started" or were "added" on a
 * non-bonus, non-scatter response, or a "freeSpinsMermaidMap" group switch on a non-bonus
 * response.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99ReBuyFreeSpinsPopupToBeginFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game99ReBuyFreeSpinsPopupToBeginFreeSpins(AbstractState sourceState, ExclusiveState rootState, 
            ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            if (re.Response.FreeSpinsInfo != null && re.Response.ErrorLevel != ErrorLevel.Critical)
            {
                if (!re.Response.IsBonus && !re.Response.IsScatter &&
                        (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added") &&
                        (re.Response.FreeSpinsInfo.Name == "free" || re.Response.FreeSpinsInfo.Name == "purchased"))
                {
                    return true;
                }
                // This second path does not look at IsScatter, so a scatter response can still
                // pass here.
                if (!re.Response.IsBonus && re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    return true;
                }
            }

            return false;
        }
    }
}

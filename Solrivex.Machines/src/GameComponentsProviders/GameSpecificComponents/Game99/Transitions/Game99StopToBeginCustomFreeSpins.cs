/*
 * Accepts a response event when free spins "started" or were "added" on a response that is neither
 * a bonus nor a scatter and whose error level is not Critical. The free-spin name is not examined.
 * Every other case returns false.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99StopToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99StopToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            if (re.Response.FreeSpinsInfo != null)
            {
                // Example: Name "freeRespin" with Event "added" and no bonus, scatter or critical
                // error passes. The same response with IsBonus set fails.
                if (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added")
                {
                    return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.ErrorLevel != ErrorLevel.Critical;
                }

                // A mermaid-map group switch is declined explicitly. Every other event that is not
                // "started" or "added" also ends in false below.
                if (re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    return false;
                }
            }
            return false;
        }
    }
}

/*
 * Accepts a response event that ends the current free-spin group. Fake responses are rejected
 * first. A "free" group switch passes, while a "freeSpinsMermaidMap" group switch does not. A
 * "finished" event passes unless the error level is Critical.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    public class Game99StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
    {
        public Game99StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            if (re.Response.IsFakeResponse) return false;
            if (re.Response.FreeSpinsInfo != null)
            {
                if (re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "freeSpinsMermaidMap")
                {
                    return false;
                }

                // The "free" group switch passes even at Critical error level, unlike the
                // "finished" case below.
                if (re.Response.FreeSpinsInfo.Event == "groupSwitched" && re.Response.FreeSpinsInfo.Name == "free")
                {
                    return true;
                }
                // Example: Name "freeRespin" with Event "groupSwitched" reaches this line and
                // fails, because only "finished" counts here.
                return re.Response.FreeSpinsInfo.Event == "finished" && re.Response.ErrorLevel != ErrorLevel.Critical;
            }
            return false;
        }
    }
}

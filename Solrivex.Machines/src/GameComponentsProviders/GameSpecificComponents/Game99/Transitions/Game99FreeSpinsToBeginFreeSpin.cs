/*
 * Decides whether a response seen in the free-spins state is reposted toward the begin-free-spin
 * state. The base RepostEventTransition does the reposting, and only the response test is
 * overridden here.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99.Transitions
{
    /// <summary>
    /// A respin group switch during free spins restarts the begin sequence, except on a
    /// disconnected response.
    /// </summary>
    public class Game99FreeSpinsToBeginFreeSpin<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game99FreeSpinsToBeginFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // All four conditions must hold. FreeSpinsInfo is null-checked first, so its Name and
            // Event are never read when it is null. The string matches are exact and
            // case-sensitive.
            return re.Response.FreeSpinsInfo != null &&
                   re.Response.FreeSpinsInfo.Name == "freeRespin" &&
                   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
                   re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

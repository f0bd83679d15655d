/*
 * Gates the move from the re-buy free-spins popup to the begin-bonus state. The base
 * RepostEventTransition does the reposting, and only the response test is overridden.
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
    /// After the re-buy popup, any bonus response starts the bonus unless the connection dropped.
    /// </summary>
    public class Game99ReBuyFreeSpinsPopupToBeginBonus<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game99ReBuyFreeSpinsPopupToBeginBonus(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
            : base(sourceState, rootState, responseHolder)
        {
        }

        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // FreeSpinsInfo is never read, so a bonus passes whether or not a free-spin group is
            // present. Only ErrorLevel.Critical blocks it.
            return re.Response.IsBonus && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Transition test for a free-spins group switch into a group whose name contains "Game", for
 * non-bonus, non-scatter responses without a critical error.
 */
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
    public class Game103EndFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse>
        where TResponse : ISpinResponse
    {
        public Game103EndFreeSpinsToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// The middle guard rejects a response that follows a finished free-spins round unless it
        /// is itself free spins; for example, with previous event "finished" and current
        /// IsFreeSpins false, the test fails. FreeSpinsInfo is null-checked before Event and Name
        /// are read.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            return !re.Response.IsBonus &&
                   !re.Response.IsScatter &&
                   (
                       !ResponseHolder.PreviousResponse.IsFreeSpins ||
                       ResponseHolder.PreviousResponse.FreeSpinsInfo.Event !=
                       "finished" ||
                       re.Response.IsFreeSpins
                   )
                   && re.Response.FreeSpinsInfo != null &&
                   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
                   re.Response.FreeSpinsInfo.Name.Contains("Game") && re.Response.ErrorLevel != ErrorLevel.Critical;
        }
    }
}

/*
 * Guards one state-machine transition with a single response test; a bonus, scatter or
 * critical-error response blocks it, and so does a group switch to any name other than exactly
 * "free".
 */
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	/// <summary>
	/// Returns to free spins when the server switches the group to "free".
	/// </summary>
	public class Game94EndFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse
	{
		public Game94EndFreeSpinsToFreeSpins(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// After a previous "finished" free-spin response, the new response must itself be free
			// spins; PreviousResponse is dereferenced without a null check, so a response must
			// already be held.
			return !re.Response.IsBonus &&
				   !re.Response.IsScatter &&
				   (
					   !ResponseHolder.PreviousResponse.IsFreeSpins || 
					   ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" ||
					   re.Response.IsFreeSpins
				   )
				   && re.Response.FreeSpinsInfo != null &&
				   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
				   re.Response.FreeSpinsInfo.Name == "free" && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

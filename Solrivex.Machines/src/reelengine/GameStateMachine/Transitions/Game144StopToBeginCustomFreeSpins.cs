/*
 * Transition test for entering custom free spins on a non-bonus, non-scatter response without a
 * critical error.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game144StopToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game144StopToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes when the event is "started" or "added" with any group name, or "groupSwitched"
		/// into "respins" only; the critical-error check covers all three cases.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return !re.Response.IsBonus && 
				   !re.Response.IsScatter && 
				   re.Response.FreeSpinsInfo != null && 
				   (
					   re.Response.FreeSpinsInfo.Event == "started" ||
					   re.Response.FreeSpinsInfo.Event == "added" ||
					   (re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
					    re.Response.FreeSpinsInfo.Name == "respins")) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

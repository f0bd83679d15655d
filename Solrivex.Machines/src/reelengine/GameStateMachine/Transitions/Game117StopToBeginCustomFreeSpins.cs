/*
 * Transition test that accepts a non-bonus, non-scatter, non-critical response whose free-spins
 * event is "started" or "added".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game117StopToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game117StopToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Any other event, such as "groupSwitched" or "finished", fails the test, and a null
		/// FreeSpinsInfo fails before Event is read.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return !re.Response.IsBonus && 
				   !re.Response.IsScatter && 
				   re.Response.FreeSpinsInfo != null && 
				   (
					   re.Response.FreeSpinsInfo.Event == "started" ||
					   re.Response.FreeSpinsInfo.Event == "added"
				   ) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

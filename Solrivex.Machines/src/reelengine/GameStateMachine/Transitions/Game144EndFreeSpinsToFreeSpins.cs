/*
 * Transition test for a free-spins group switch into "free" or "free_super", for non-bonus,
 * non-scatter responses without a critical error.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game144EndFreeSpinsToFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse
	{
		public Game144EndFreeSpinsToFreeSpins(AbstractState sourceState, ExclusiveState rootState, 
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// The name is compared exactly, so other groups such as "respins" fail; after a finished
		/// free-spins round the new response must itself be free spins to pass.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return !re.Response.IsBonus &&
				   !re.Response.IsScatter &&
				   (
					   !ResponseHolder.PreviousResponse.IsFreeSpins || 
					   ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" ||
					   re.Response.IsFreeSpins
				   )
				   && re.Response.FreeSpinsInfo != null &&
				   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
				   (
					   re.Response.FreeSpinsInfo.Name == "free"
					   || re.Response.FreeSpinsInfo.Name == "free_super"
				   )

                   && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

/*
 * Transition test for leaving custom free spins on real, non-bonus, non-scatter responses without
 * a critical error.
 */
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game94StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game94StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes on "finished", or on a switch into "free" when the previous group was not "free",
		/// where a null previous FreeSpinsInfo counts as not "free". Switches to any other name
		/// fail, and after a finished round the new response must itself be free spins.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return !re.Response.IsBonus &&
				   !re.Response.IsScatter &&
				   !re.Response.IsFakeResponse &&
				   (
					   !ResponseHolder.PreviousResponse.IsFreeSpins ||
					   ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" ||
					   re.Response.IsFreeSpins
				   )
				   && re.Response.FreeSpinsInfo != null &&
				   (
					   re.Response.FreeSpinsInfo.Event == "finished" ||
					   (
						   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
							(re.Response.FreeSpinsInfo.Name == "free" && ResponseHolder.PreviousResponse.FreeSpinsInfo?.Name != "free")
					    )
				   ) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

/*
 * Transition test for leaving custom free spins, limited to real, non-bonus, non-scatter responses
 * without a critical error.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game117StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game117StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes on "finished", on a group switch to "freeRespin", or on a switch to "free" when
		/// the previous group was not "free"; a null previous FreeSpinsInfo counts as not "free".
		/// So a switch to "free" after "freeRespin" passes, and after "free" it fails. A response
		/// following a finished round must itself be free spins.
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
						   (
							   re.Response.FreeSpinsInfo.Name == "free" && ResponseHolder.PreviousResponse.FreeSpinsInfo?.Name != "free"
							)
					   ) ||
					   (
						   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
						   re.Response.FreeSpinsInfo.Name == "freeRespin"
					   )
				   ) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

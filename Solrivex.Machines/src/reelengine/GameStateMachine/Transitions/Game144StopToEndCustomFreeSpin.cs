/*
 * Transition test for leaving custom free spins on real, non-bonus, non-scatter responses without
 * a critical error.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game144StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game144StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes on "finished" or on any group switch except one to "freeRespin", so a switch to
		/// "free" or "respins" passes and one to "freeRespin" fails. After a finished round the new
		/// response must itself be free spins.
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
						   re.Response.FreeSpinsInfo.Name != "freeRespin"
					   )
				   ) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

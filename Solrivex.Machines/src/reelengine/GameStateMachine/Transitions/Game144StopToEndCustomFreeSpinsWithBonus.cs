/*
 * Transition test for leaving custom free spins that, unlike the plain stop-to-end tests, does not
 * read the bonus or scatter flags, so bonus and scatter responses can pass.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game144StopToEndCustomFreeSpinsWithBonus<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game144StopToEndCustomFreeSpinsWithBonus(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes on "finished", or on a switch into "free" when the previous group was not "free",
		/// with a null previous FreeSpinsInfo counting as different. Fake and critical responses
		/// fail, and after a finished round the new response must be free spins.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			//обходим особенность перезагрузки компонентов при переходе в бонуй из фс в первой игре, когда бонусная выигрышная комбинация меняется с базы
			return !re.Response.IsFakeResponse &&
                   (
					   !ResponseHolder.PreviousResponse.IsFreeSpins ||
					   ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" ||
					   re.Response.IsFreeSpins
				   )
				   && 
				   re.Response.FreeSpinsInfo != null &&
				   (
					   re.Response.FreeSpinsInfo.Event == "finished" ||
					   (
						   re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
						   re.Response.FreeSpinsInfo.Name == "free" && ResponseHolder.PreviousResponse.FreeSpinsInfo?.Name != "free"
					   )
				   ) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

/*
 * Transition test that passes only when the free-spins event is "finished", for real responses
 * without a critical error; the bonus and scatter flags are not checked.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game122StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game122StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// PreviousResponse is tested for null first, so the guard passes when no previous response
		/// is held; otherwise a response following a finished free-spins round must itself be free
		/// spins.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
            ///если предыдущий ответ был с завершением фс и ответ пришел с под перепжу до обновления с сервера
			return !re.Response.IsFakeResponse &&
                (
                    ResponseHolder.PreviousResponse == null ||
                    !ResponseHolder.PreviousResponse.IsFreeSpins || 
                    ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished" || 
                    re.Response.IsFreeSpins
                )
                   && re.Response.FreeSpinsInfo != null &&
                   re.Response.FreeSpinsInfo.Event == "finished" && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

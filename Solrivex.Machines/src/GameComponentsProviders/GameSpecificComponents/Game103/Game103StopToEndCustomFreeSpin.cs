/*
 * Chooses which spin responses end the custom free-spins flow. The transition fires for responses
 * that are not bonus, scatter or fake, and that either follow an unfinished free-spins response
 * without being free spins or reporting "finished" themselves, or report "groupSwitched" from a
 * group whose name contains "hot" to one containing "Game" with a non-critical error level.
 */
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Fsm;
using Pulse.Events;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
	public class Game103StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		public Game103StopToEndCustomFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
		}

		/// <summary>
		/// The test reads ResponseHolder.PreviousResponse, so the holder must already hold the
		/// prior spin. The group-switch branch also reads that response's FreeSpinsInfo.Name.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return
				(re.Response.IsBonus == false)
				&& (re.Response.IsScatter == false)
				&& (re.Response.IsFakeResponse == false)
				&&
				(((ResponseHolder.PreviousResponse.IsFreeSpins && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished") && (re.Response.IsFreeSpins == false) && ((re.Response.FreeSpinsInfo == null) || (re.Response.FreeSpinsInfo.Event != "finished")))
				 || ((re.Response.FreeSpinsInfo != null) && (re.Response.FreeSpinsInfo.Event == "groupSwitched") && (re.Response.FreeSpinsInfo.Name.Contains("Game") && ResponseHolder.PreviousResponse.FreeSpinsInfo.Name.Contains("hot") && re.Response.ErrorLevel != ErrorLevel.Critical))
				);
		}
	}
}

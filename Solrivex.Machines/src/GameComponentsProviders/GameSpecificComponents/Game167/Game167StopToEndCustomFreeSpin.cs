/*
 * Repost transition from the end of short win lines to the end of free spins. It passes a
 * non-fake, non-critical response that reports free spins "finished" or a switch into "free".
 * Either the current response must be in free spins, or the previous one must have been in free
 * spins that had not yet finished.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
	public class Game167StopToEndCustomFreeSpin<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		public Game167StopToEndCustomFreeSpin(AbstractState sourceState,
		                                      ExclusiveState rootState,
		                                      ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
		}

		override protected bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// A previous response that itself said "finished" does not count. This stops an
			// already-ended run from re-entering the end of free spins unless the current response
			// is in free spins.
			return
				!re.Response.IsFakeResponse
				&&
				((ResponseHolder.PreviousResponse != null
				  && ResponseHolder.PreviousResponse.IsFreeSpins
				  && ResponseHolder.PreviousResponse.FreeSpinsInfo.Event != "finished")
				 ||
				 re.Response.IsFreeSpins)
				&&
				(re.Response.FreeSpinsInfo != null &&
				 (re.Response.FreeSpinsInfo.Event == "finished"
				  || (re.Response.FreeSpinsInfo.Event == "groupSwitched"
					  && re.Response.FreeSpinsInfo.Name == "free")) && re.Response.ErrorLevel != ErrorLevel.Critical);
		}
	}
}

/*
 * Guards one transition into custom free spins using only the current response; the previous
 * response is never read, so a repeated "started" fires again.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	/// <summary>
	/// Starts custom free spins on "started", "added", or a switch into "freeRespin".
	/// </summary>
	public class Game94StopToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game94StopToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// Unlike Game94StopToEndCustomFreeSpin, a switch into "free" does not match here; only
			// a switch into "freeRespin" begins a run, and bonus or scatter responses are left to
			// their own transitions.
			return !re.Response.IsBonus && 
				   !re.Response.IsScatter && 
				   re.Response.FreeSpinsInfo != null && 
				   (
					   re.Response.FreeSpinsInfo.Event == "started" ||
					   re.Response.FreeSpinsInfo.Event == "added" ||
					   (re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
					    re.Response.FreeSpinsInfo.Name == "freeRespin")) && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

/*
 * Transition test that accepts a non-bonus, non-scatter, non-critical response switching its
 * free-spins group to one named exactly "freeRespin".
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game117EndFreeSpinsPopupToBeginCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse

	{
		public Game117EndFreeSpinsPopupToBeginCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// The FreeSpinsInfo null check comes first, so the &amp;&amp; chain never reads Event or
		/// Name from a missing object.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			return !re.Response.IsBonus && 
				   !re.Response.IsScatter && 
				   re.Response.FreeSpinsInfo != null && 
				   (
						re.Response.FreeSpinsInfo.Event == "groupSwitched" &&
					    re.Response.FreeSpinsInfo.Name == "freeRespin"
				   ) 
                   && re.Response.ErrorLevel != ErrorLevel.Critical;
		}
	}
}

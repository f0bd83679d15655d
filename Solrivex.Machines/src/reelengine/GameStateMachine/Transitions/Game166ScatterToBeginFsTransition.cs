/*
 * Transition test that narrows the inherited event test for response events and leaves every other
 * event to the base test unchanged.
 */
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game166ScatterToBeginFsTransition<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse
	{
		public Game166ScatterToBeginFsTransition(AbstractState sourceState, ExclusiveState rootState,
			ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// A response event passes only if the base test passes, the response is not bonus, and its
		/// free-spins event is "started", "added" or "groupSwitched" with any group name.
		/// </summary>
		public override bool EventTest(Pulse.Events.Event e)
		{
			var re = e as ResponseEvent<TResponse>;
			if (re != null)
			{
				return base.EventTest(e) && !re.Response.IsBonus && re.Response.FreeSpinsInfo != null && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added" || re.Response.FreeSpinsInfo.Event == "groupSwitched");
			}

            return base.EventTest(e);
		}
	}
}

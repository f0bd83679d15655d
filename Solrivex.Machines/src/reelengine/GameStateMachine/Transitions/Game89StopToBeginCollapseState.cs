/*
 * Transition test that starts a collapse step while collapsing groups remain in the response's
 * additional data.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class Game89StopToBeginCollapseState<TResponse> : RepostEventTransition<TResponse>
		where TResponse : ISpinResponse
	{
		public Game89StopToBeginCollapseState(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{

		}

		/// <summary>
		/// Passes when AdditionalData is an InternalCollapsingSpecGroup with at least one group,
		/// its counter differs from the group count, and the round type is "collapsingGroup" or
		/// "shiftCollapsingGroup"; a counter of 1 with 3 groups passes, 3 of 3 fails.
		/// </summary>
		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			var info = re.Response.AdditionalData as InternalCollapsingSpecGroup;
		    return info != null
		           && info.Groups.Count > 0
		           && info.CollapsingCounter != info.Groups.Count
		           && (info.CurrentRound.Type == "collapsingGroup" ||
		               info.CurrentRound.Type == "shiftCollapsingGroup");
		}
	}
}

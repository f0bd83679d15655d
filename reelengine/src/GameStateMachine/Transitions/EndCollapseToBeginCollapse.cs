/*
 * Loops from the end of a collapse back to its beginning while collapse rounds remain in the
 * response's additional data.
 */
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Events;
using Pulse.Fsm;

namespace ReelEngine.GameStateMachine.Transitions
{
	public class EndCollapseToBeginCollapse<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse
	{
		public EndCollapseToBeginCollapse(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
		{
		}

		protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
		{
			// The as-cast yields null for any other data type, which fails the test.
			var data = re.Response.AdditionalData as InternalCollapsingSpecGroup;
			// Example: 3 groups with CollapsingCounter 2 loops again; counter 3 stops the loop, as
			// does a round type other than "collapsingGroup".
			return data != null 
			       && data.Groups.Count > 0 
			       && data.CollapsingCounter != data.Groups.Count
			       && data.CurrentRound.Type == "collapsingGroup";
		}
	}
}

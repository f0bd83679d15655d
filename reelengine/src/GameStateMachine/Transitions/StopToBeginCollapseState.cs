/*
 * Fires when the response's AdditionalData is an InternalCollapsingSpecGroup with at least one
 * group, a CollapsingCounter that has not reached the group count, and a current round typed
 * collapsingGroup.
 */
using System;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
  public class StopToBeginCollapseState<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ISpinResponse
  {
    public StopToBeginCollapseState(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
      : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // The as-cast gives null for missing or other data, which fails the test; e.g. three groups,
      // counter 1 and round collapsingGroup passes, counter 3 fails.
      var groupInfo = re.Response.AdditionalData as InternalCollapsingSpecGroup;
      return groupInfo != null && 
        groupInfo.Groups.Count > 0 
        && groupInfo.CollapsingCounter != groupInfo.Groups.Count && groupInfo.CurrentRound.Type == "collapsingGroup";
    }
  }
}

/*
 * Same test as StopToBeginCollapseState, but requires the current round type to be
 * shiftCollapsingGroup instead of collapsingGroup.
 */
using System;
using Pulse.Fsm;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace ReelEngine.GameStateMachine.Transitions
{
  public class StopToShiftingCollapse<TResponse> : RepostEventTransition<TResponse>
    where TResponse : ISpinResponse
  {
    public StopToShiftingCollapse(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
      : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Non-matching AdditionalData casts to null and fails; e.g. two groups, CollapsingCounter 0
      // and round shiftCollapsingGroup pass, counter 2 fails.
      var groupInfo = re.Response.AdditionalData as InternalCollapsingSpecGroup;
      return groupInfo != null &&
        groupInfo.Groups.Count > 0
        && groupInfo.CollapsingCounter != groupInfo.Groups.Count && groupInfo.CurrentRound.Type == "shiftCollapsingGroup";
    }
  }
}

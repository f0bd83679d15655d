/*
 * Fires for a non-bonus, non-scatter response whose ErrorLevel is not Critical, with free-spins
 * info whose event is neither started nor added and whose current group Count is greater than
 * zero.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Started and added are exactly the events StopToBeginFreeSpin requires, so the two never
      // both pass for one response.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null
         && re.Response.FreeSpinsInfo.Event != "started" && re.Response.FreeSpinsInfo.Event != "added"
         && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
         && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}

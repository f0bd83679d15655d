/*
 * Fires for a non-bonus, non-scatter response whose ErrorLevel is not Critical, whose free-spins
 * event is neither started nor added and whose current group Count is above zero.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToCustomFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToCustomFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // Same predicate as StopToFreeSpins; e.g. event finished with Count 2 still passes, while
      // any event with Count 0 fails.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null
          && re.Response.FreeSpinsInfo.Event != "started" && re.Response.FreeSpinsInfo.Event != "added"
          && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Count > 0
          && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}

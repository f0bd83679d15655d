/*
 * Fires when a non-bonus, non-scatter response whose ErrorLevel is not Critical reports a
 * free-spins event of started or added.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class StopToBeginFreeSpin<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public StopToBeginFreeSpin(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // A non-bonus scatter response that also starts free spins fails here and is accepted by
      // StopToBeginScatter instead.
      return !re.Response.IsBonus && !re.Response.IsScatter && re.Response.FreeSpinsInfo != null
          && (re.Response.FreeSpinsInfo.Event == "started" || re.Response.FreeSpinsInfo.Event == "added")
          && (re.Response.ErrorLevel != ErrorLevel.Critical);
    }
  }
}

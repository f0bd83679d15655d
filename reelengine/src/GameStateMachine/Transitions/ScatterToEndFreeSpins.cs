/*
 * Fires for a non-bonus response whose current free-spins group is named free or purchased and
 * whose free-spins event is finished.
 */
namespace ReelEngine.GameStateMachine.Transitions {
  using Pulse.Fsm;
  using ReelEngine.GameStateMachine.Events;
  using ReelEngine.GameStateMachine.Transitions.Infra;
  using ReelEngine.NetAPI;

  public class ScatterToEndFreeSpins<TResponse> : RepostEventTransition<TResponse>
     where TResponse : ISpinResponse
  {
    public ScatterToEndFreeSpins(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder)
       : base(sourceState, rootState, responseHolder)
    {
    }

    protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
    {
      // The single | binds tighter than &&, so the two name checks form one group and both are
      // evaluated; e.g. purchased with finished passes, free with added fails.
      return !re.Response.IsBonus 
        && re.Response.FreeSpinsInfo != null
        && re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free" 
          | re.Response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "purchased"
        && re.Response.FreeSpinsInfo.Event == "finished";
    }
  }
}
